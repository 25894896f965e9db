namespace RecCore.Global {
	/// <summary>
	/// POP関連
	/// 基底クラス
	/// </summary>
	public class POPSectionObject_Base {
		#region	[[論理変数]]
		/// <summary>
		/// メールサーバー受信有無
		/// </summary>
		protected bool _isUseEmailReceive;
		/// <summary>
		/// メールサーバー接続間隔秒の利用有無
		/// </summary>
		protected bool _isUseMailServerCheckSpanSecond;
		/// <summary>
		/// 受信メールアドレスリストを使用するか
		/// </summary>
		protected bool _isUseReceiveEmailLimitList;
		/// <summary>
		/// メール削除せず保持する日数
		/// </summary>
		protected short _emailServerReserveDay;
		/// <summary>
		/// POP接続でSSLを使用するか
		/// </summary>
		protected bool _isUsePOPSSLServer;
		/// <summary>
		/// 認証 APOP使用時はTrue
		/// </summary>
		protected bool _isUseApop;
		/// <summary>
		/// 返信メールサーバーから正常受信したかどうか
		/// </summary>
		protected short _popServerAuthCd;
		/// <summary>
		/// メール受信時に重複しないで受信する
		/// </summary>
		protected bool _isNotOverlappingReceiveMail;
		#endregion
		#region	[[文字変数]]
		/// <summary>
		/// POPサーバー名
		/// </summary>
		protected string _popServerHostName = "";
		/// <summary>
		/// POPアカウント
		/// </summary>
		protected string _popAccount = "";
		/// <summary>
		/// POPアカウントログインパスワード
		/// </summary>
		protected string _popPassword = "";
		#endregion
		#region	[[整数変数]]
		/// <summary>
		/// POPポート番号
		/// </summary>
		protected int _popPort = 110;
		/// <summary>
		/// メールサーバーの受信間隔（分）
		/// </summary>
		protected int _mailServerCheckSpanMinute = 1;
		/// <summary>
		/// メールサーバーの受信間隔（秒）
		/// </summary>
		protected int _mailServerCheckSpanSecond = 120;
		#endregion
		#region	[[論理変数]]
		/// <summary>
		/// 他点呼メールの受信有無
		/// </summary>
		protected bool _isReceiveOtherPointAppMail = true;
		/// <summary>
		/// 携帯からのメールの受信有無
		/// </summary>
		protected bool _isReceiveMobileMail = true;
		/// <summary>
		/// ブレコからの通知メールの受信有無
		/// </summary>
		protected bool _isReceiveBldMail = true;
		#endregion
		#region	[[文字変数、配列三対一]]
		/// <summary>
		/// 受信許可メールドメインリスト
		/// </summary>
		protected System.Collections.Generic.List<string> _receivePermissionEmailDomainList = new System.Collections.Generic.List<string>();
		/// <summary>
		/// メール受信時の受信メールテキストリスト（未送信エラーメール便り用リストとして使用）
		/// </summary>
		protected System.Collections.Generic.List<string> _mailerDeamonTextList = new System.Collections.Generic.List<string>();
		#endregion
		#region	[[整数変数]]
		/// <summary>
		/// POP SSLで使用するプロトコルを列挙型...Tls12,Ssl3,Tls11,Tls,Default,None で選択
		/// </summary>
		protected short _selectPopSslProtocols = 6;
		/// <summary>
		/// タイムアウト時間
		/// </summary>
		protected int _connectTimeout = 55000;
		#endregion
		#region	[[論理変数]]
		/// <summary>
		/// 認証方式を自動認証
		/// True   自動認証
		/// False  認証方法選択
		/// </summary>
		protected bool _isUseAuthAuto = true;
		#endregion
		#region	[[列挙変数]]
		/// <summary>
		/// 認証方式指定	-1   指定なし
		/// 					0   USER/PASS
		/// 					1   APOP
		/// 				        2   AUTHORIZE
		/// </summary>
		protected short _popAuthentication = -1;
		#endregion
		#region	[[OAUTH2パラメータ]]
		/// <summary>
		/// アプリケーション(クライアント)ID（Microsoft Azure（Active Directory管理画面）で登録されたアプリケーションID）
		/// </summary>
		protected string _CliantID = string.Empty;
		/// <summary>
		/// テナント（テナント指定 テナントドメイン名又はID organizations指定で不特定の組織のすべてのIDを認証）※個別の認証情報登録後はこれらの情報格納されている暗号化データファイルを他の端末へインストールすれば使い回し可能
		/// </summary>
		protected string _Tenant = "organizations";
		/// <summary>
		/// リダイレクトURL（Microsoft Azure（Active Directory管理画面）で登録されたアプリケーションのリダイレクトURLと一致している必要有り）
		/// </summary>
		protected string _DefaultRedirectUri = "https://login.microsoftonline.com/common/oauth2/nativeclient";
		/// <summary>
		/// スコープ(OAUTH2に対応したメールサーバーのPOP利用に用いる)
		/// </summary>
		protected string _Scope = "https://outlook.office.com/POP.AccessAsUser.All"; //outlook.office.com指定（固定）
		#endregion
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public POPSectionObject_Base() {
			//初期化
			//「再送エラー時の警告メール / ロボから送信されたメールエラー通知 / メール転送不能」メール受信検知
			_mailerDeamonTextList.Add("MAILER-DAEMON");
			// These texts are used to spot delivery-failure notices among received mail. Replacing
			// the list through mailerDeamonTextList drops these defaults.
			_mailerDeamonTextList.Add("Mail Delivery Subsystem");
			_mailerDeamonTextList.Add("Postmaster");
			//メール受信許可ドメインリスト
			_receivePermissionEmailDomainList.Add("@ezweb.ne.jp$");
			// Each entry is an address ending pattern: a leading @ and a trailing $ anchor the
			// text to the end of the sender address.
			_receivePermissionEmailDomainList.Add("@docomo.ne.jp$");
			_receivePermissionEmailDomainList.Add("@mx.k.vodafone.ne.jp$");
			_receivePermissionEmailDomainList.Add("@softbank.ne.jp$");
			// The bracketed part matches any single lowercase letter before the domain.
			_receivePermissionEmailDomainList.Add("@[a-z].vodafone.ne.jp$");
			// This list is the starting set. Assigning receivePermissionEmailDomainList replaces
			// it entirely, keeping only the entry the setter forces back in.
			_receivePermissionEmailDomainList.Add("@mail-relay.example$");
			_receivePermissionEmailDomainList.Add("@gmail.com$");
			//クロスマイル
			_receivePermissionEmailDomainList.Add("@crosmile.net$");
			//テンコーの新アドレスに変わっても無視しない
			_receivePermissionEmailDomainList.Add("@tp1.rollcall-mail.example$");
			//適性安全ポータル
			_receivePermissionEmailDomainList.Add("@tansport-safety-platform.com$");
		}
		#endregion
		#region	[[プロパティ]]
		/// <summary>
		/// メールサーバー受信有無
		/// </summary>
		public virtual bool isUseEmailReceive {
			get {
				// Automatic receive is suppressed when data merge is on, this machine is not role
				// 1, and the extension-machine limited function is off. In that case the getter
				// returns false even if the stored flag is true, so the stored value must not be
				// read back as the effective setting.
				if (GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge
					&& GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine != 1
					&& !GlobalData.Setting.TCPDataMargeSection.isUseExtensionMachineLimitedFunction) {
					//データマージ使用時で上記条件に該当する場合は自動受信を許可しない
					return false;
				}
				// Outside the merge condition the stored flag is returned unchanged. It can also
				// be rewritten by CheckIsUseEmailReceive whenever the host name or account is
				// assigned.
				return _isUseEmailReceive;
			}
			set {
				// Setting false clears the host name and account, so a later true gives an enabled
				// receiver with empty server details. The password and port are kept.
				_isUseEmailReceive = value;
				//falseなら情報削除 メールサーバー名、メールアドレス
				if (!_isUseEmailReceive) {
					// The clear writes the backing fields directly rather than the properties.
					// Going through the properties would call CheckIsUseEmailReceive and overwrite
					// the false just stored, which then stays false anyway because both values are
					// empty.
					_popServerHostName = "";
					_popAccount = "";
				}
			}
		}
		/// <summary>
		/// 自動受信するかどうか、判定する
		/// </summary>
		protected virtual void CheckIsUseEmailReceive() {
			//POPサーバー名とメールアドレスの両方の文字列が""なら false
			if (_popServerHostName.Equals("") && _popAccount.Equals("")) {
				// Both empty turns receive off. This assumes neither field is null; a null value
				// here would throw on Equals.
				_isUseEmailReceive = false;
				return;
			}
			//POPサーバー名とメールアドレスのいづれかが入力されていれば true
			_isUseEmailReceive = true;
		}
		/// <summary>
		/// POPサーバー名
		/// </summary>
		public virtual string popServerHostName {
			get {
				return _popServerHostName;
			}
			set {
				// Assigning the host name recalculates the receive flag. A value set earlier
				// through isUseEmailReceive is replaced, so if both are loaded the last assignment
				// decides the result. For example, setting the flag to false and then a non-empty
				// host name leaves receive on.
				_popServerHostName = value;
				//isUseEmailReceive判定
				CheckIsUseEmailReceive();
			}
		}
		/// <summary>
		/// POPアカウント
		/// </summary>
		public virtual string popAccount {
			get {
				return _popAccount;
			}
			set {
				// As with the host name, a non-empty account alone is enough to switch receive on.
				// Assigning an empty account switches it off only when the host name is empty too.
				_popAccount = value;
				//isUseEmailReceive判定
				CheckIsUseEmailReceive();
			}
		}
		/// <summary>
		/// POPアカウント　ログインパスワード
		/// </summary>
		public virtual string popPassword {
			get {
				return _popPassword;
			}
			set {
				_popPassword = value;
			}
		}
		/// <summary>
		/// POPポート番号
		/// </summary>
		public virtual int popPort {
			get {
				return _popPort;
			}
			set {
				// The default is 110. The setter does not switch the port when SSL is toggled.
				_popPort = value;
			}
		}
		/// <summary>
		/// 自動メール受信間隔時間（分。設定項目としての受信間隔_メールサーバー取得間隔）
		/// </summary>
		public virtual int mailServerCheckSpanMinute {
			get {
				return _mailServerCheckSpanMinute;
			}
			set {
				// The default is 1 minute.
				_mailServerCheckSpanMinute = value;
			}
		}
		/// <summary>
		/// メールサーバー取得間隔（秒。設定項目としての受信間隔_メールサーバー取得間隔）
		/// </summary>
		public virtual int mailServerCheckSpanSecond {
			get {
				return _mailServerCheckSpanSecond;
			}
			set {
				// The default is 120 seconds. It only applies while isUseMailServerCheckSpanSecond
				// is true.
				_mailServerCheckSpanSecond = value;
			}
		}
		/// <summary>
		/// メールサーバー取得間隔（秒）利用の利用有無
		/// </summary>
		public virtual bool isUseMailServerCheckSpanSecond {
			get {
				return _isUseMailServerCheckSpanSecond;
			}
			set {
				_isUseMailServerCheckSpanSecond = value;
			}
		}
		/// <summary>
		/// 他点呼メールの受信有無
		/// </summary>
		public virtual bool isReceiveOtherPointAppMail {
			get {
				return _isReceiveOtherPointAppMail;
			}
			set {
				_isReceiveOtherPointAppMail = value;
			}
		}
		/// <summary>
		/// 携帯からのメールの受信有無
		/// </summary>
		public virtual bool isReceiveMobileMail {
			get {
				return _isReceiveMobileMail;
			}
			set {
				_isReceiveMobileMail = value;
			}
		}
		/// <summary>
		/// ブレコからの通知メールの受信有無
		/// </summary>
		public virtual bool isReceiveBldMail {
			get {
				return _isReceiveBldMail;
			}
			set {
				_isReceiveBldMail = value;
			}
		}
		/// <summary>
		/// メール受信時の受信リストを使用するか
		/// </summary>
		public virtual bool isUseReceiveEmailLimitList {
			get {
				return _isUseReceiveEmailLimitList;
			}
			set {
				_isUseReceiveEmailLimitList = value;
			}
		}
		/// <summary>
		/// 受信許可メールアドレスリスト
		/// </summary>
		public virtual System.Collections.Generic.List<string> receivePermissionEmailDomainList {
			get {
				return _receivePermissionEmailDomainList;
			}
			set {
				// The list is taken by reference, not copied, and the required entry is appended
				// to that same list. The caller's list is therefore changed as a side effect. A
				// null value throws at the Contains call.
				_receivePermissionEmailDomainList = value;
				//必須ドメイン設定
				if (!_receivePermissionEmailDomainList.Contains("@tansport-safety-platform.com$")) {
					// The entry is added only when missing, so reassigning the same list many
					// times never duplicates it. The entries are written as patterns ending in $,
					// so they are meant for pattern matching, not plain equality.
					_receivePermissionEmailDomainList.Add("@tansport-safety-platform.com$");
				}
			}
		}
		/// <summary>
		/// 受信不可メール判定リスト
		/// </summary>
		public virtual System.Collections.Generic.List<string> mailerDeamonTextList {
			get {
				return _mailerDeamonTextList;
			}
			set {
				_mailerDeamonTextList = value;
			}
		}
		/// <summary>
		/// メール削除せず保持する日数
		/// </summary>
		public virtual short emailServerReserveDay {
			get {
				return _emailServerReserveDay;
			}
			set {
				_emailServerReserveDay = value;
			}
		}
		/// <summary>
		/// POP接続でSSLを使用するか
		/// </summary>
		public virtual bool isUsePOPSSLServer {
			get {
				return _isUsePOPSSLServer;
			}
			set {
				_isUsePOPSSLServer = value;
			}
		}
		/// <summary>
		/// POP SSLで使用するプロトコル
		/// </summary>
		public virtual short selectPopSslProtocols {
			get {
				return _selectPopSslProtocols;
			}
			set {
				// The default 6 is an index into the protocol choices named in the field comment.
				// The setter does not validate it.
				_selectPopSslProtocols = value;
			}
		}
		/// <summary>
		/// タイムアウト時間
		/// </summary>
		public virtual int connectTimeout {
			get {
				return _connectTimeout;
			}
			set {
				// The value is in milliseconds judging by the default of 55000. There is no bounds
				// check.
				_connectTimeout = value;
			}
		}
		/// <summary>
		/// 認証方式を自動認証
		/// True   自動認証
		/// False  認証方法選択
		/// </summary>
		public virtual bool isUseAuthAuto {
			get {
				return _isUseAuthAuto;
			}
			set {
				_isUseAuthAuto = value;
			}
		}
		/// <summary>
		/// 認証方式は @APOP 固定（true）
		/// </summary>
		public virtual bool isUseApop {
			get {
				return _isUseApop;
			}
			set {
				_isUseApop = value;
			}
		}
		/// <summary>
		/// 返信メールサーバーから正常受信したかどうか
		/// </summary>
		public virtual short popServerAuthCd {
			get {
				return _popServerAuthCd;
			}
			set {
				_popServerAuthCd = value;
			}
		}
		/// <summary>
		/// 認証方式指定	-1   指定なし
		/// 					0   USER/PASS
		/// 					1   APOP
		/// 				        2   AUTHORIZE
		/// </summary>
		public virtual short popAuthentication {
			get {
				return _popAuthentication;
			}
			set {
				// The property comment defines -1 as unspecified, which is the default, 0 as
				// USER/PASS, 1 as APOP, and 2 as AUTHORIZE. The setter does not validate the
				// value.
				_popAuthentication = value;
			}
		}
		/// <summary>
		/// メール受信時に重複しないで受信する
		/// </summary>
		public virtual bool isNotOverlappingReceiveMail {
			get {
				return _isNotOverlappingReceiveMail;
			}
			set {
				_isNotOverlappingReceiveMail = value;
			}
		}
		/// <summary>
		/// アプリケーション(クライアント)ID（Microsoft Azure（Active Directory管理画面）で登録されたアプリケーションID）
		/// </summary>
		public virtual string CliantID {
			get {
				return _CliantID;
			}
			set {
				_CliantID = value;
			}
		}
		/// <summary>
		/// テナント（テナント指定 テナントドメイン名又はID organizations指定で不特定の組織のすべてのIDを認証）※個別の認証情報登録後はこれらの情報格納されている暗号化データファイルを他の端末へインストールすれば使い回し可能
		/// </summary>
		public virtual string Tenant {
			get {
				return _Tenant;
			}
			set {
				_Tenant = value;
			}
		}
		/// <summary>
		/// リダイレクトURL（Microsoft Azure（Active Directory管理画面）で登録されたアプリケーションのリダイレクトURLと一致している必要有り）
		/// </summary>
		public virtual string DefaultRedirectUri {
			get {
				return _DefaultRedirectUri;
			}
			set {
				_DefaultRedirectUri = value;
			}
		}
		/// <summary>
		/// スコープ(OAUTH2に対応したメールサーバーのPOP利用に用いる)
		/// </summary>
		public virtual string Scope {
			get {
				return _Scope;
			}
			set {
				_Scope = value;
			}
		}
		#endregion
	}
	/// <summary>
	/// 派生クラス
	/// POP
	/// </summary>
	public class POPSectionObject : POPSectionObject_Base {
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public POPSectionObject(){
		}
		#endregion
	}

	/// <summary>
	/// 基底クラス
	/// メール受信時の点呼者への報告設定
	/// </summary>
	public class MailRecvSectionObject_Base {
		#region	[[プロパティ]]
		/// <summary>
		/// 氏名や所属が登録されていない時に「登録されていません」といったメールを送り返すが、送りすぎ・メール転送し過ぎた場合の上限設定
		/// </summary>
		public virtual short forwardEmailSendLimitNum {
			get {
				return _forwardEmailSendLimitNum;
			}
			set {
				// The default is 2, and the field is short with no validation.
				_forwardEmailSendLimitNum = value;
			}
		}
		/// <summary>
		/// メール受信時に音が鳴るかどうか
		/// </summary>
		public virtual bool isUsePlayEmailReciveSound {
			get {
				return _isUsePlayEmailReciveSound;
			}
			set {
				_isUsePlayEmailReciveSound = value;
			}
		}
		/// <summary>
		/// 受信時のサウンドファイルは標準を使うか（true）選択したファイルを使うか（false）
		/// </summary>
		public virtual bool isDefaultEmailReceiveSoundFile {
			get {
				return _isDefaultEmailReceiveSoundFile;
			}
			set {
				_isDefaultEmailReceiveSoundFile = value;
			}
		}
		/// <summary>
		///  受信時の再生する音（wav形式）のファイル名
		/// </summary>
		public virtual string selectEmailReceiveSoundFile {
			get {
				return _selectEmailReceiveSoundFile;
			}
			set {
				_selectEmailReceiveSoundFile = value;
			}
		}
		#endregion
		#region	[[整数変数]]
		/// <summary>
		/// 氏名や所属が登録されていない時に「登録されていません」といったメールを送り返すが、送りすぎ・メール転送し過ぎた場合の上限設定
		/// </summary>
		protected short _forwardEmailSendLimitNum = 2;
		#endregion
		#region	[[文字変数]]
		 /// <summary>
		 /// 受信時の再生する音（wav形式）のファイル名
		 /// </summary>
		 protected string _selectEmailReceiveSoundFile = "";
		#endregion
		#region	[[論理変数]]
		/// <summary>
		/// メール受信時に音が鳴るかどうか
		/// </summary>
		protected bool _isUsePlayEmailReciveSound = true;
		/// <summary>
		/// 受信時のサウンドファイルは標準を使うか（true）選択したファイルを使うか（false）
		/// </summary>
		protected bool _isDefaultEmailReceiveSoundFile = true;
		#endregion
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public MailRecvSectionObject_Base(){
		}
		#endregion
	}
	/// <summary>
	///派生クラス
	///メール受信時の点呼者への報告設定
	/// </summary>
	public class MailRecvSectionObject : MailRecvSectionObject_Base {
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public MailRecvSectionObject(){
		}
		#endregion
	}

	/// <summary>
	/// 基底クラス
	/// ミニプリンター
	/// </summary>
	public class MiniPrinterSectionObject_Base {
		#region	[[論理変数]]
		/// <summary>
		/// 印字項目.アルコールチェック受付や携帯Emailなど
		/// ライセンスのライセンス種別を考慮した上で項目の呼び出し時に呼び出しを調整
		/// ライセンスなしとは-1や0以下を指す予定
		/// </summary>
		protected bool _isTempLicLim; 
		/// <summary>
		/// 印字項目.測定値の取得温度変化
		/// 標準フェーズでの取得温度はありません
		/// ライセンスのライセンス種別を考慮した上で項目の呼び出し時に呼び出しを調整
		/// ライセンスなしとは-1や0以下を指す予定
		/// </summary>
		protected bool _isTempTemperature;
		/// <summary>
		/// はじめて設定したかどうか
		/// ライセンスのライセンス種別を考慮した上で項目の呼び出し時に呼び出しを調整
		/// </summary>
		protected bool _isFirstRead;

		/// <summary>
		/// スリップを印刷する
		/// </summary>
		protected bool _isPrintMeasureCompleted;
		/// <summary>
		/// 携帯メール便り印刷
		/// </summary>
		protected bool _isPrintPRO2EmailReceived;
		/// <summary>
		/// ブレスコネクト印刷項目
		/// </summary>
		protected bool _isPrintMobileEmailReceived;
		#endregion
		#region	[[文字変数]]
		/// <summary>
		/// 接続中のサーマルプリンターの名前
		/// </summary>
		protected string _thermalPrinterName = "";
		#endregion
		#region	[[配列変数]]
		/// <summary>
		/// プリンタ印字項目（論理値）リスト。XMLファイルに保存、読み込み時アップデート
		/// </summary>
		protected System.Collections.Generic.Dictionary<string, bool> _isThermalPrinterPrintItemDictionary = new System.Collections.Generic.Dictionary<string, bool>();
		#endregion
		#region	[[短整数変数]]
		/// <summary>
		/// サーマルプリンターのフォントのサイズ
		/// </summary>
		protected short _thermalPriterFontSize = 10;
		/// <summary>
		/// ブレスコネクト印字書式　1～3:書式番号
		/// </summary>
		protected short _thermalPrinterBldFormat;
		/// <summary>
		/// RO変温度印字書式 1:従来形式バージョン 2: 詳細バージョン
		/// </summary>
		protected short _thermalPrinterTemperatureFormat;
		#endregion
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public MiniPrinterSectionObject_Base(){
			//初期化
			//サーマルプリンターの印字項目のリストを作成し、「印字する」としてチェックを付けておきたいものを書いておく

            _isThermalPrinterPrintItemDictionary.Add("NO", false);
            // Keys are the item identifiers used for storage. The bool is the default for whether
            // that item is printed. Add throws on a duplicate key, so each key must appear once.
            _isThermalPrinterPrintItemDictionary.Add("DATE", true);//測定日
            _isThermalPrinterPrintItemDictionary.Add("TIME", true);//測定時間
            _isThermalPrinterPrintItemDictionary.Add("ID", true);//点呼者ID
			_isThermalPrinterPrintItemDictionary.Add("MEMBER", true);//点呼者氏名
			_isThermalPrinterPrintItemDictionary.Add("GROUP1", false);//所属1
			_isThermalPrinterPrintItemDictionary.Add("GROUP2", false);//所属2
			_isThermalPrinterPrintItemDictionary.Add("VALUE", true);//AC値
			_isThermalPrinterPrintItemDictionary.Add("LEVEL", true);//Lv
			_isThermalPrinterPrintItemDictionary.Add("POINT", true);//点数
			// The getter and setter force LICLIM off when the phase 01 licence is absent, so this
			// default only matters when that licence is present.
			_isThermalPrinterPrintItemDictionary.Add("LICLIM", false);//アルコールチェック受付
			_isThermalPrinterPrintItemDictionary.Add("ATTENDANCELEAVING", false);
			_isThermalPrinterPrintItemDictionary.Add("CARNo", false);//登録車番
			_isThermalPrinterPrintItemDictionary.Add("CONFIRMATION", false);//確認事項
			_isThermalPrinterPrintItemDictionary.Add("INSTRUCTIONS", false);//指示事項
			_isThermalPrinterPrintItemDictionary.Add("BLDDATETIME", false);//ブレスコネクト指導日時
			_isThermalPrinterPrintItemDictionary.Add("BLDVALUE", false);//ブレスコネクト測定値
			_isThermalPrinterPrintItemDictionary.Add("PULSE", false);//脈拍
			// TEMPERATURE is likewise masked by the getter and setter when the temperature licence
			// is absent.
			_isThermalPrinterPrintItemDictionary.Add("TEMPERATURE", false);//温度
		}
		#endregion
		#region	[[プロパティ]]
		/// <summary>
		/// サーマルプリンターの名前を設定（接続
		/// </summary>
		public virtual string thermalPrinterName {
			get {
				return _thermalPrinterName;
			}
			set {
				_thermalPrinterName = value;
			}
		}
		/// <summary>
		/// サーマルプリンターの印字項目を設定
		/// </summary>
		public virtual System.Collections.Generic.Dictionary<string,bool> isThermalPrinterPrintItemDictionary {
			get {
				//印字項目の初期値がdefaultになるのはライセンスがなしのとき
				if (!GlobalData.Activation.Phase01Section.isPhase01function && _isThermalPrinterPrintItemDictionary.ContainsKey("LICLIM")) {
					_isThermalPrinterPrintItemDictionary["LICLIM"] = false;
				}
				// Without the temperature licence, TEMPERATURE is likewise forced to false in
				// place on each read. ContainsKey guards dictionaries that lack the key, so a
				// loaded dictionary without it passes through untouched.
				if (!GlobalData.Activation.Phase03TaionSection.isTaionRelatefunction && _isThermalPrinterPrintItemDictionary.ContainsKey("TEMPERATURE")) {
					_isThermalPrinterPrintItemDictionary["TEMPERATURE"] = false;
				}
				return _isThermalPrinterPrintItemDictionary;
			}
			set {
				//印字項目の初期値がdefaultになるのはライセンスがなしのとき
				if (!GlobalData.Activation.Phase01Section.isPhase01function && _isThermalPrinterPrintItemDictionary.ContainsKey("LICLIM")) {
					// The first assignment saves the current values of the old dictionary into the
					// temp fields. Later assignments reuse that saved value instead of re-reading
					// it. On the first assignment the old dictionary is still the constructor
					// default, so LICLIM saves as false.
					if (!_isFirstRead) {
						_isTempLicLim = _isThermalPrinterPrintItemDictionary["LICLIM"];
					}
					// This writes into the dictionary that is about to be replaced, not into
					// value. The incoming dictionary is stored as given, and only the getter masks
					// it.
					_isThermalPrinterPrintItemDictionary["LICLIM"] = _isTempLicLim; //アルコールチェック受付
				}

				if (!GlobalData.Activation.Phase03TaionSection.isTaionRelatefunction && _isThermalPrinterPrintItemDictionary.ContainsKey("TEMPERATURE")) {
					if (!_isFirstRead) {
						_isTempTemperature = _isThermalPrinterPrintItemDictionary["TEMPERATURE"];
					}
					_isThermalPrinterPrintItemDictionary["TEMPERATURE"] = _isTempTemperature; //温度
				}
				// After this point the temp fields are never refreshed. They hold whatever the
				// first assignment read.
				_isFirstRead = true;
				// The incoming dictionary is kept by reference, with no copy and no null check. A
				// null value makes the next get throw at ContainsKey.
				_isThermalPrinterPrintItemDictionary = value;
			}
		}
		/// <summary>
		/// サーマルプリンターのフォントのサイズ
		/// </summary>
		public virtual short thermalPriterFontSize {
			get {
				return _thermalPriterFontSize;
			}
			set {
				_thermalPriterFontSize = value;
			}
		}
		/// <summary>
		/// スリップを印刷する ＝ ミニプリンターを使用する
		/// </summary>
		public virtual bool isPrintMeasureCompleted {
			get {
				return _isPrintMeasureCompleted;
			}
			set {
				_isPrintMeasureCompleted = value;
			}
		}
		/// <summary>
		/// 携帯メール便り印刷
		/// </summary>
		public virtual bool isPrintPRO2EmailReceived {
			get {
				return _isPrintPRO2EmailReceived;
			}
			set {
				_isPrintPRO2EmailReceived = value;
			}
		}
		/// <summary>
		/// ブレスコネクト印刷項目
		/// </summary>
		public virtual bool isPrintMobileEmailReceived
		{
			get {
				return _isPrintMobileEmailReceived;
			}
			set {
				_isPrintMobileEmailReceived = value;
			}
		}
		/// <summary>
		/// ブレスコネクト印字書式　1～3:書式番号
		/// </summary>
		public virtual short thermalPrinterBldFormat {
			get {
				return _thermalPrinterBldFormat;
			}
			set {
				// The field comment gives format numbers 1-3. The field starts at 0 because it has
				// no initializer.
				_thermalPrinterBldFormat = value;
			}
		}
		/// <summary>
		/// RO変温度印字書式 1:従来形式バージョン 2: 詳細バージョン
		/// </summary>
		public virtual short thermalPrinterTemperatureFormat {
			get {
				return _thermalPrinterTemperatureFormat;
			}
			set {
				// The field comment gives 1 and 2 as valid values. The field also starts at 0.
				_thermalPrinterTemperatureFormat = value;
			}
		}
		#endregion
	}
	/// <summary>
	/// 派生クラス
	/// ミニプリンター
	/// </summary>
	public class MiniPrinterSectionObject : MiniPrinterSectionObject_Base {
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public MiniPrinterSectionObject(){
		}
		#endregion
	}

	/// <summary>
	/// 基底クラス
	/// カメラ
	/// </summary>
	public class CameraSectionObject_Base {
		#region	[[整数変数]]
		/// <summary>
		/// フレームレート[fps]（15,30)
		/// </summary>
		protected short _flameRate;
		/// <summary>
		/// 測定動画記録有無
		/// </summary>
		protected bool _isUseALCMovie;
		/// <summary>
		/// 音を取得するかどうか
		/// </summary>
		protected bool _isUseALCSound;
		/// <summary>
		/// カメラが途中で停止した場合に復旧動作を行うかどうか
		/// </summary>
		protected bool _isUseCameraAutoRecover;
		/// <summary>
		/// カメラが途中で停止した場合に測定も停止させる
		/// </summary>
		protected bool _isStopMeaWhenCamStops;
		#endregion
		#region	[[文字変数]]
		/// <summary>
		/// 画像取得に使用するUSBカメラ名
		/// </summary>
		protected string _usbCameraName = "";
		/// <summary>
		/// 画像キャプチャ幅 標準352
		/// </summary>
		protected short _photoImageSize_Width = 352;
		/// <summary>
		/// 画像キャプチャ高 標準288
		/// </summary>
		protected short _photoImageSize_Height = 288;
		/// <summary>
		/// カメラ画像表示サイズ（%で指定）
		/// </summary>
		protected short _cameraImageDisplaySize = 62;
		/// <summary>
		/// カメラ画像表示サイズ拡張時大きさ（%で指定）
		/// </summary>
		protected short _cameraImageDisplayExpandSize = 62;
		/// <summary>
		/// 記録する動画の圧縮形式  0: GDIPLUS 1:IYUV 2:MSUYVY 3:Microsoft Video 1 4:
		/// </summary>
		protected string _alcMovieCompactionType = "Microsoft Video 1"; //Microsoft Video 1ならIYUVで低重量
		/// <summary>
		/// 動画撮影範囲（測定開始以前CD秒）デフォルト10
		/// </summary>
		protected short _recMovieRangeSec_FROM = 10;
		/// <summary>
		/// 動画撮影範囲（検知陰性到達まで+TO秒）デフォルト5
		/// </summary>
		protected short _recMovieRangeSec_TO = 5;
		/// <summary>
		/// 測定動画をキャンセルで削除するかどうか
		/// </summary>
		protected bool _isUseCancelMovieSave = true;
		/// <summary>
		/// 動画保存ディレクトリパス
		/// </summary>
		protected string _alcMovieSaveFolder = "";
		/// <summary>
		/// 取得するマイク録音デバイス
		/// </summary>
		protected string _usbMicName = "";
		/// <summary>
		///  音を圧縮する形式 指定無し（圧縮無し）＝ WaveFormatやWmaProfileの利用準備中
		/// </summary>
		protected string _alcMovieAudioCompactionType = "GCM6.30";
		/// <summary>
		/// クラウド動画保管フォルダーパス 記録する動画ファイルストレージ
		/// </summary>
		protected string _cameraFileStorageFolder = "";
		#endregion
		#region	[[整数変数]]
		/// <summary>
		/// カメラ自動リスタート時刻を取る変数 時 1-24
		/// </summary>
		protected int _autoCameraRestartBeginOclock = 4;
		/// <summary>
		/// カメラ自動リスタートのインターバル分取る変数
		/// </summary>
		protected int _autoCameraRestartInterval = 360;//6時間
		#endregion
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public CameraSectionObject_Base() {
			//初期化
			//記録する動画ファイルフォルダパス
			_alcMovieSaveFolder = System.IO.Path.Combine(GlobalData.DefaultDataPath, "MeasureMovieData");
			//クラウド動画保管フォルダーパス
			_cameraFileStorageFolder = System.IO.Path.Combine(GlobalData.DefaultDataPath, "supportdata");
		}
		#endregion
		#region	[[プロパティ]]
		/// <summary>
		/// 画像取得に使用するUSBカメラ名
		/// </summary>
		public virtual string usbCameraName {
			get {
				return _usbCameraName;
			}
			set {
				_usbCameraName = value;
			}
		}
		/// <summary>
		/// フレームレート（fps）
		/// </summary>
		public virtual short flameRate {
			get {
				return _flameRate;
			}
			set {
				// The field comment lists 15 and 30 fps. Because the field has no initializer, it
				// starts at 0 until it is assigned.
				_flameRate = value;
			}
		}
		/// <summary>
		/// 画像キャプチャ幅
		/// </summary>
		public virtual short photoImageSize_Width {
			get {
				return _photoImageSize_Width;
			}
			set {
				// The default capture size is 352 x 288.
				_photoImageSize_Width = value;
			}
		}
		/// <summary>
		/// 画像キャプチャ高さ
		/// </summary>
		public virtual short photoImageSize_Height {
			get {
				return _photoImageSize_Height;
			}
			set {
				_photoImageSize_Height = value;
			}
		}
		/// <summary>
		/// カメラ画像表示サイズ（%で指定）
		/// </summary>
		public virtual short cameraImageDisplaySize {
			get {
				return _cameraImageDisplaySize;
			}
			set {
				_cameraImageDisplaySize = value;
			}
		}
		/// <summary>
		/// カメラ画像表示サイズ拡張時大きさ（%で指定）
		/// </summary>
		public virtual short cameraImageDisplayExpandSize {
			get {
				return _cameraImageDisplayExpandSize;
			}
			set {
				_cameraImageDisplayExpandSize = value;
			}
		}
		/// <summary>
		/// 測定動画記録有無
		/// </summary>
		public virtual bool isUseALCMovie {
			get {
				return _isUseALCMovie;
			}
			set {
				_isUseALCMovie = value;
			}
		}
		/// <summary>
		///記録する動画の圧縮形式
		/// </summary>
		public virtual string alcMovieCompactionType {
			get {
				return _alcMovieCompactionType;
			}
			set {
				_alcMovieCompactionType = value;
			}
		}
		/// <summary>
		/// 動画撮影範囲（測定開始以前CD秒）
		/// </summary>
		public virtual short recMovieRangeSec_FROM {
			get {
				return _recMovieRangeSec_FROM;
			}
			set {
				// The value is in seconds before measurement starts, with a default of 10. The
				// setter does not check the range.
				_recMovieRangeSec_FROM = value;
			}
		}
		/// <summary>
		/// 動画撮影範囲（検知陰性到達までthis.recMovieRangeSec_TO秒）
		/// </summary>
		public virtual short recMovieRangeSec_TO {
			get {
				return _recMovieRangeSec_TO;
			}
			set {
				// The value is in seconds added after the negative result is reached, with a
				// default of 5.
				_recMovieRangeSec_TO = value;
			}
		}
		/// <summary>
		///適性X 測定動画をキャンセルで削除するかどうか
		/// </summary>
		public virtual bool isUseCancelMovieSave {
			get {
				return _isUseCancelMovieSave;
			}
			set {
				_isUseCancelMovieSave = value;
			}
		}
		/// <summary>
		/// 記録する動画ファイルフォルダパス
		/// </summary>
		public virtual string alcMovieSaveFolder {
			get {
				return _alcMovieSaveFolder;
			}
			set {
				// By default this is MeasureMovieData under GlobalData.DefaultDataPath, fixed once
				// in the constructor. It does not follow later changes to that path.
				_alcMovieSaveFolder = value;
			}
		}
		/// <summary>
		/// 音を取得するかどうか
		/// </summary>
		public virtual bool isUseALCSound {
			get {
				return _isUseALCSound;
			}
			set {
				_isUseALCSound = value;
			}
		}
		/// <summary>
		/// 音取得に使用するUSBマイク名
		/// </summary>
		public virtual string usbMicName {
			get {
				return _usbMicName;
			}
			set {
				_usbMicName = value;
			}
		}
		/// <summary>
		/// 音を圧縮する形式
		/// </summary>
		public virtual string alcMovieAudioCompactionType {
			get {
				return _alcMovieAudioCompactionType;
			}
			set {
				_alcMovieAudioCompactionType = value;
			}
		}
		/// <summary>
		/// カメラが途中で停止した場合に復旧動作を行うかどうか
		/// </summary>
		public virtual bool isUseCameraAutoRecover {
			get {
				return _isUseCameraAutoRecover;
			}
			set {
				_isUseCameraAutoRecover = value;
			}
		}
		/// <summary>
		/// クラウド動画保管フォルダーパス
		/// </summary>
		public virtual string cameraFileStorageFolder {
			get {
				return _cameraFileStorageFolder;
			}
			set {
				// By default this is supportdata under GlobalData.DefaultDataPath, also set once
				// in the constructor.
				_cameraFileStorageFolder = value;
			}
		}
		/// <summary>
		/// 自動カメラリスタートをAM4時にするとか時刻のオブジェクト
		/// </summary>
		public virtual int autoCameraRestartBeginOclock {
			get {
				return _autoCameraRestartBeginOclock;
			}
			set {
				// The stored value is not range-checked. The field's own comment gives 1-24 as the
				// hour range.
				_autoCameraRestartBeginOclock = value;
			}
		}
		/// <summary>
		/// 自動カメラリスタートのインターバルの分数管理オブジェクト
		/// </summary>
		public virtual int autoCameraRestartInterval {
			get {
				return _autoCameraRestartInterval;
			}
			set {
				// The value is in minutes. The default 360 is 6 hours.
				_autoCameraRestartInterval = value;
			}
		}
		/// <summary>
		/// カメラが途中で停止した場合の測定停止判定True=リスタートでは測定しない/False=リスタートしてもリトライ
		/// </summary>
		public virtual bool isStopMeaWhenCamStops {
			get {
				return _isStopMeaWhenCamStops;
			}
			set {
				_isStopMeaWhenCamStops = value;
			}
		}
		#endregion
	}
	/// <summary>
	/// 派生クラス
	/// カメラ
	/// </summary>
	public class CameraSectionObject : CameraSectionObject_Base {
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public CameraSectionObject(){
		}
		#endregion
	}

	/// <summary>
	/// 基底クラス
	/// CSV形式
	/// </summary>
	public class CSVSectionObject_Base {
		#region	[[ローカル共通変数]]
		/// <summary>
		/// CSV出力フォーマット設定.PIN番号内容
		/// </summary>
		protected bool _isAddPINInformationToCSV;
		/// <summary>
		/// 登録クルーリストCSV フォーマット番号
		/// </summary>
		protected short _crewListCSVFormatCd;
		/// <summary>
		/// 他社形式取込でレジストリに登録済みの取込済みCSVパスを確認するか
		/// </summary>
		protected bool _isUseOtherSystemRegistryPath;
		/// <summary>
		/// 他社形式取込時に登録済みの名簿と紐づいているかどうかを表示するか
		/// （メモリクリアの時間にCSVファイルが取り込まれると表示されたりし、より把握しづらくなるので使いたくない人は切る）
		/// </summary>
		protected bool _isUseOtherSystemMatchCrew;
		/// <summary>
		/// データリンク形式CSVフォーマットを使用する
		/// </summary>
		protected bool _isUseDataLinkFormat;
		/// <summary>
		/// 測定結果CSV 出力設定 0:手動 1:自動
		/// </summary>
		protected short _resultSokuteiCSVOutputSetting;
		/// <summary>
		/// 名簿一括出力CSV 出力設定 0:手動 1:自動
		/// </summary>
		protected short _memberMasterCSVOutputSetting;
		#endregion
		#region	[[論理変数]]
		/// <summary>
		/// 各ユーザーCSV・取込済みCSVを保存する際、ヘッダーもつけるかどうか
		/// </summary>
		protected bool _isAddHeadingToCSV = true;
		/// <summary>
		/// 名簿保存時に先頭行に各列の情報名を記載するかどうか
		/// </summary>
		protected bool _isAddHeadingToMemberMasterCSV = true;
		/// <summary>
		/// 所属保存時に先頭行に各列の情報名を記載するかどうか
		/// </summary>
		protected bool _isAddHeadingToGroupMasterCSV = true;
		#endregion
		#region	[[文字変数]]
		/// <summary>
		/// 登録クルー内容を出力するCSVは標準で開くフォルダ場所設定
		/// </summary>
		protected string _defaultCrewListCSVFolder = "C:\\";
		/// <summary>
		/// 登録所属1のCSVフォーマット番号
		/// </summary>
		protected short _group1ListCSVFormatCd = 1;
		/// <summary>
		/// 登録所属1内容を出力するCSVは標準で開くフォルダ場所設定
		/// </summary>
		protected string _defaultGroup1ListCSVFolder = "C:\\";
		/// <summary>
		/// 登録所属2のCSVフォーマット番号
		/// </summary>
		protected short _group2ListCSVFormatCd = 1;
		/// <summary>
		/// 登録所属2内容を出力するCSVは標準で開くフォルダ場所設定
		/// </summary>
		protected string _defaultGroup2ListCSVFolder = "C:\\";
		/// <summary>
		/// 測定結果CSV 保存フォルダ
		/// </summary>
		protected string _resultSokuteiCSVRservedOutputFolder = string.Empty;
		/// <summary>
		/// 測定結果CSV 保存フォルダ ID
		/// </summary>
		protected string _resultSokuteiCSVRservedOutputFolderID = string.Empty;
		/// <summary>
		/// 測定結果CSV 保存フォルダ PW
		/// </summary>
		protected string _resultSokuteiCSVRservedOutputFolderPW = string.Empty;
		/// <summary>
		/// 測定結果CSV 保存ファイル名
		/// </summary>
		protected string _resultSokuteiCSVRservedOutputFileName = string.Empty;
		/// <summary>
		/// 測定結果CSV 0:ローカル保存
		/// </summary>
		protected string _resultSokuteiCSVOutPutFormatCd = "001";
		/// <summary>
		/// 測定結果CSV ＃＃＃＃
		/// </summary>
		protected string _resultSokuteiCSVOutPutObjectCd = "";
		/// <summary>
		/// 測定結果CSV ＃＃＃＃
		/// </summary>
		protected string _resultSokuteiCSVOutPutOptionalCd = "";
		/// <summary>
		/// 名簿一括出力CSV _保存フォルダ
		/// </summary>
		protected string _memberMasterCSVRservedOutputFolder = string.Empty;
		/// <summary>
		/// 名簿一括出力CSV _保存フォルダ ID
		/// </summary>
		protected string _memberMasterCSVRservedOutputFolderID = string.Empty;
		/// <summary>
		/// 名簿一括出力CSV _保存フォルダ PW
		/// </summary>
		protected string _memberMasterCSVRservedOutputFolderPW = string.Empty;
		/// <summary>
		/// 名簿一括出力CSV _保存ファイル名
		/// </summary>
		protected string _memberMasterCSVRservedOutputFileName = string.Empty;
		/// <summary>
		/// 名簿一括出力CSV 0:ローカル保存
		/// </summary>
		protected string _memberMasterCSVOutPutFormatCd = "001";
		/// <summary>
		/// 名簿一括出力CSV ＃＃＃＃
		/// </summary>
		protected string _memberMasterCSVOutPutObjectCd = "";
		/// <summary>
		/// 名簿一括出力CSV ＃＃＃＃
		/// </summary>
		protected string _memberMasterCSVOutPutOptionalCd = "";
		#endregion
		#region	[[短整数変数]]
		/// <summary>
		/// 測定結果CSV自動出力で留守録サーバーエラーが起きた際の1分おきのリトライ回数（1-6回）
		/// </summary>
		protected short _CsvDailyProcRetryCount;
		/// <summary>
		/// 名簿一括出力CSV 自動アプリ起動時に出力するかどうか
		/// </summary>
		protected bool _useMemberMasterCSVAutoOutput_AppReboot;
		/// <summary>
		/// 名簿一括出力CSV 自動日次処理時に出力するかどうか
		/// </summary>
		protected bool _useMemberMasterCSVAutoOutput_DailyCheck;
		/// <summary>
		/// 名簿一括出力CSV 自動変更時に出力するかどうか
		/// </summary>
		protected bool _useMemberMasterCSVAutoOutput_ChangeSetting;
		#endregion
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public CSVSectionObject_Base(){
		}
		#endregion
		#region	[[プロパティ]]
		/// <summary>
		/// 各ユーザーCSV・取込済みCSVを保存する際、ヘッダーもつけるかどうか
		/// </summary>
		public virtual bool isAddHeadingToCSV {
			get {
				return _isAddHeadingToCSV;
			}
			set {
				_isAddHeadingToCSV = value;
			}
		}
		/// <summary>
		/// 名簿保存時に先頭行に各列の情報名を記載するかどうか
		/// </summary>
		public virtual bool isAddHeadingToMemberMasterCSV {
			get {
				return _isAddHeadingToMemberMasterCSV;
			}
			set {
				_isAddHeadingToMemberMasterCSV = value;
			}
		}
		/// <summary>
		/// 所属保存時に先頭行に各列の情報名を記載するかどうか
		/// </summary>
		public virtual bool isAddHeadingToGroupMasterCSV {
			get {
				return _isAddHeadingToGroupMasterCSV;
			}
			set {
				_isAddHeadingToGroupMasterCSV = value;
			}
		}
		/// <summary>
		/// CSV出力フォーマット設定.PIN番号内容
		/// </summary>
		public virtual bool isAddPINInformationToCSV {
			get {
				return _isAddPINInformationToCSV;
			}
			set {
				_isAddPINInformationToCSV = value;
			}
		}
		/// <summary>
		/// 登録クルーリストCSV フォーマット番号
		/// </summary>
		public virtual short crewListCSVFormatCd {
			get {
				return _crewListCSVFormatCd;
			}
			set {
				_crewListCSVFormatCd = value;
			}
		}
		/// <summary>
		/// 他社形式取込でレジストリに登録済みの取込済みCSVパスを確認するか
		/// </summary>
		public virtual bool isUseOtherSystemRegistryPath {
			get {
				// In the customized mode flagged by isUseFunctionOnlyElnoria this always reads
				// false, whatever was stored. The setter still records the stored value.
				if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria) {
					return false;
				}
				return _isUseOtherSystemRegistryPath;
			}
			set {
				_isUseOtherSystemRegistryPath = value;
			}
		}
		/// <summary>
		/// 他社形式取込時に登録済みの名簿と紐づいているかどうかを表示するか
		/// （メモリクリアの時間にCSVファイルが取り込まれると表示されたりし、より把握しづらくなるので使いたくない人は切る）
		/// </summary>
		public virtual bool isUseOtherSystemMatchCrew {
			get {
				// The same customized-mode override applies here: reads return false while the
				// stored value is kept.
				if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyElnoria) {
					return false;
				}
				return _isUseOtherSystemMatchCrew;
			}
			set {
				_isUseOtherSystemMatchCrew = value;
			}
		}
		/// <summary>
		/// 登録クルー内容を出力するCSVは標準で開くフォルダ場所設定
		/// </summary>
		public virtual string defaultCrewListCSVFolder {
			get {
				return _defaultCrewListCSVFolder;
			}
			set {
				_defaultCrewListCSVFolder = value;
			}
		}

		#region	[[登録所属1CSV]]
		/// <summary>
		/// 登録所属1のCSVフォーマット番号
		/// </summary>
		public virtual short group1ListCSVFormatCd {
			get {
				return _group1ListCSVFormatCd;
			}
			set {
				_group1ListCSVFormatCd = value;
			}
		}
		/// <summary>
		/// 登録所属1内容を出力するCSVは標準で開くフォルダ場所設定
		/// </summary>
		public virtual string defaultGroup1ListCSVFolder {
			get {
				return _defaultGroup1ListCSVFolder;
			}
			set {
				_defaultGroup1ListCSVFolder = value;
			}
		}
		#endregion

		#region	[[登録所属2CSV]]
		/// <summary>
		/// 登録所属2のCSVフォーマット番号
		/// </summary>
		public virtual short group2ListCSVFormatCd {
			get {
				return _group2ListCSVFormatCd;
			}
			set {
				_group2ListCSVFormatCd = value;
			}
		}
		/// <summary>
		/// 登録所属2内容を出力するCSVは標準で開くフォルダ場所設定
		/// </summary>
		public virtual string defaultGroup2ListCSVFolder {
			get {
				return _defaultGroup2ListCSVFolder;
			}
			set {
				_defaultGroup2ListCSVFolder = value;
			}
		}
		#endregion

		/// <summary>
		/// データリンク形式CSVフォーマットを使用する
		/// </summary>
		public virtual bool isUseDataLinkFormat {
			get {
				return _isUseDataLinkFormat;
			}
			set {
				_isUseDataLinkFormat = value;
			}
		}

		#region *****測定結果CSV*****
		/// <summary>
		/// 測定結果CSV 出力設定 0:手動 1:自動
		/// </summary>
		public virtual short resultSokuteiCSVOutputSetting {
			get {
				return _resultSokuteiCSVOutputSetting;
			}
			set {
				// The field comment defines 0 as manual and 1 as automatic. It defaults to 0.
				_resultSokuteiCSVOutputSetting = value;
			}
		}
		/// <summary>
		/// 測定結果CSV _保存フォルダ
		/// </summary>
		public virtual string resultSokuteiCSVRservedOutputFolder {
			get {
				return _resultSokuteiCSVRservedOutputFolder;
			}
			set {
				_resultSokuteiCSVRservedOutputFolder = value;
			}
		}
		/// <summary>
		/// 測定結果CSV _保存フォルダ ID
		/// </summary>
		public virtual string resultSokuteiCSVRservedOutputFolderID {
			get {
				return _resultSokuteiCSVRservedOutputFolderID;
			}
			set {
				_resultSokuteiCSVRservedOutputFolderID = value;
			}
		}
		/// <summary>
		/// 測定結果CSV _保存フォルダ PW
		/// </summary>
		public virtual string resultSokuteiCSVRservedOutputFolderPW {
			get {
				return _resultSokuteiCSVRservedOutputFolderPW;
			}
			set {
				_resultSokuteiCSVRservedOutputFolderPW = value;
			}
		}
		/// <summary>
		/// 測定結果CSV _保存ファイル名
		/// </summary>
		public virtual string resultSokuteiCSVRservedOutputFileName {
			get {
				return _resultSokuteiCSVRservedOutputFileName;
			}
			set {
				_resultSokuteiCSVRservedOutputFileName = value;
			}
		}
		/// <summary>
		/// 測定結果CSV 0:ローカル保存 0:ローカル保存 001:サーバー直接保存 002:外部CSVテキスト保存
		/// </summary>
		public virtual string resultSokuteiCSVOutPutFormatCd {
			get {
				return _resultSokuteiCSVOutPutFormatCd;
			}
			set {
				// Format codes are compared as strings, so "001" and "1" are different values. The
				// default is "001".
				_resultSokuteiCSVOutPutFormatCd = value;
			}
		}
		/// <summary>
		/// 測定結果CSV ＃＃＃＃
		/// </summary>
		public virtual string resultSokuteiCSVOutPutObjectCd {
			get {
				return _resultSokuteiCSVOutPutObjectCd;
			}
			set {
				_resultSokuteiCSVOutPutObjectCd = value;
			}
		}
		/// <summary>
		/// 測定結果CSV ＃＃＃＃
		/// </summary>
		public virtual string resultSokuteiCSVOutPutOptionalCd {
			get {
				return _resultSokuteiCSVOutPutOptionalCd;
			}
			set {
				_resultSokuteiCSVOutPutOptionalCd = value;
			}
		}
		#endregion
		#region *****名簿一括出力CSV*****
		/// <summary>
		/// 名簿一括出力CSV 出力設定 0:手動 1:自動
		/// </summary>
		public virtual short MemberMasterCSVOutputSetting {
			get {
				return _memberMasterCSVOutputSetting;
			}
			set {
				// The field comment defines 0 as manual and 1 as automatic. It defaults to 0.
				_memberMasterCSVOutputSetting = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV 自動アプリ起動時に出力するかどうか
		/// </summary>
		public virtual bool UseMemberMasterCSVAutoOutput_AppReboot {
			get {
				return _useMemberMasterCSVAutoOutput_AppReboot;
			}
			set {
				_useMemberMasterCSVAutoOutput_AppReboot = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV 自動日次処理時に出力するかどうか
		/// </summary>
		public virtual bool UseMemberMasterCSVAutoOutput_DailyCheck {
			get {
				return _useMemberMasterCSVAutoOutput_DailyCheck;
			}
			set {
				_useMemberMasterCSVAutoOutput_DailyCheck = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV 自動変更時に出力するかどうか
		/// </summary>
		public virtual bool UseMemberMasterCSVAutoOutput_ChangeSetting {
			get {
				return _useMemberMasterCSVAutoOutput_ChangeSetting;
			}
			set {
				_useMemberMasterCSVAutoOutput_ChangeSetting = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV _保存フォルダ
		/// </summary>
		public virtual string MemberMasterCSVRservedOutputFolder {
			get {
				return _memberMasterCSVRservedOutputFolder;
			}
			set {
				_memberMasterCSVRservedOutputFolder = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV _保存フォルダ ID
		/// </summary>
		public virtual string MemberMasterCSVRservedOutputFolderID {
			get {
				return _memberMasterCSVRservedOutputFolderID;
			}
			set {
				_memberMasterCSVRservedOutputFolderID = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV _保存フォルダ PW
		/// </summary>
		public virtual string MemberMasterCSVRservedOutputFolderPW {
			get {
				return _memberMasterCSVRservedOutputFolderPW;
			}
			set {
				_memberMasterCSVRservedOutputFolderPW = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV _保存ファイル名
		/// </summary>
		public virtual string MemberMasterCSVRservedOutputFileName {
			get {
				return _memberMasterCSVRservedOutputFileName;
			}
			set {
				_memberMasterCSVRservedOutputFileName = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV 0:ローカル保存 0:ローカル保存 001:サーバー直接保存 002:外部CSVテキスト保存
		/// </summary>
		public virtual string MemberMasterCSVOutPutFormatCd {
			get {
				return _memberMasterCSVOutPutFormatCd;
			}
			set {
				// The same string format codes as the measurement CSV apply here, with the same
				// "001" default.
				_memberMasterCSVOutPutFormatCd = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV ＃＃＃＃
		/// </summary>
		public virtual string MemberMasterCSVOutPutObjectCd {
			get {
				return _memberMasterCSVOutPutObjectCd;
			}
			set {
				_memberMasterCSVOutPutObjectCd = value;
			}
		}
		/// <summary>
		/// 名簿一括出力CSV ＃＃＃＃
		/// </summary>
		public virtual string MemberMasterCSVOutPutOptionalCd {
			get {
				return _memberMasterCSVOutPutOptionalCd;
			}
			set {
				_memberMasterCSVOutPutOptionalCd = value;
			}
		}
		#endregion
		/// <summary>
		/// 測定結果CSV自動出力で留守録サーバーエラーが起きた際の1分おきのリトライ回数（1-6回）
		/// </summary>
		public virtual short CsvDailyProcRetryCount {
			get {
				return _CsvDailyProcRetryCount;
			}
			set {
				// The field comment gives a range of 1-6 retries one minute apart. The field has
				// no initializer, so it starts at 0, and the setter does not enforce the range.
				_CsvDailyProcRetryCount = value;
			}
		}

		#endregion
	}
	/// <summary>
	/// 派生クラス
	/// CSV形式
	/// </summary>
	public class CSVSectionObject : CSVSectionObject_Base {
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public CSVSectionObject(){
		}
		#endregion
	}

	/// <summary>
	/// 基底クラス
	/// センサ
	/// </summary>
	public class SensorSectionObject_Base {
		#region	[[整数変数]]
		/// <summary>
		/// ALC-03B COMポート番号
		/// </summary>
		protected short _alcpro2_COMPortNum;
		/// <summary>
		/// ALC-6000B ファームウェアバージョン
		/// </summary>
		protected short _alcpro2_ROMVersion = 1;
		#endregion
		#region	[[プロパティ]]
		/// <summary>
		/// ALC-03B COMポート番号
		/// </summary>
		public virtual short alcpro2_COMPortNum {
			get {
				return _alcpro2_COMPortNum;
			}
			set {
				// The field has no initializer, so it starts at 0 until a port is assigned.
				_alcpro2_COMPortNum = value;
			}
		}
		/// <summary>
		/// ALC-6000B ファームウェアバージョン選択（1:0.67 2:1.94）
		/// </summary>
		public virtual short alcpro2_ROMVersion {
			get {
				return _alcpro2_ROMVersion;
			}
			set {
				// The property comment maps 1 and 2 to firmware versions. The default is 1.
				_alcpro2_ROMVersion = value;
			}
		}
		#endregion
		#region	[[インスタンス]]
		/// <summary>
		///  インスタンス
		/// </summary>
		public SensorSectionObject_Base() {
			//初期化
		}
		#endregion
	}
	/// <summary>
	/// 派生クラス
	/// センサ
	/// </summary>
	public class SensorSectionObject : SensorSectionObject_Base {
		#region	[[コンストラクタ]]
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SensorSectionObject(){
		}
		#endregion
	}

	/// <summary>
	/// 基底クラス
	/// 測定設定
	/// </summary>
	public class MeasureSectionObject_Base {
		#region	[[論理変数]]
		/// <summary>
		/// alcpro2を使用するか
		/// </summary>
		protected bool _isUseALCPRO2 = true;
		#endregion
		#region	[[プロパティ]]
		/// <summary>
		/// alcpro2を使用するか
		/// </summary>
		public virtual bool isUseALCPRO2 {
			get {
				return _isUseALCPRO2;
			}
			set {
				_isUseALCPRO2 = value;
			}
		}
		#endregion
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public MeasureSectionObject_Base() {
			//初期化
		}
		#endregion
	}
	/// <summary>
	/// 派生クラス
	/// 測定設定
	/// </summary>
	public class MeasureSectionObject : MeasureSectionObject_Base {
		#region	[[インスタンス]]
		/// <summary>
		/// インスタンス
		/// </summary>
		public MeasureSectionObject() {
		}
		#endregion
	}
}
