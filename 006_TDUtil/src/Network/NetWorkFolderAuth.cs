/*
 * Connects to and disconnects from a UNC network share through the Windows networking API in
 * mpr.dll, using either an explicit user id and password or a Windows prompt. Each public connect
 * path ends in NetWorkFolderAuthNonDialog, which fills a NETRESOURCE for the path and calls
 * WNetAddConnection3. NetWorkFolderDisconnect calls WNetCancelConnection2. Both reset and then
 * write the shared _win32ErrCd and _win32ErrMsg fields, so Win32RtnCd and Win32ErrMsg describe
 * only the most recent call on this instance. On failure, FormatMessage from kernel32.dll turns
 * the numeric code into readable system text.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TDUtil.Network
{
    /// <summary>
    /// Win32 API の WNetAddConnection2関数　を用いて、別ドメインのネットワーク上のフォルダへアクセスする
    /// </summary>
    /// <remarks>
    ///     !!!!! このプラグラムを書いている側の都合により、メッセージさえ出なければＯＫだろうと、判定するロジックにはしていない。
    /// </remarks>
    public class NetWorkFolderAuth
    {
        /// <summary>
        /// 共有デバイスを割り当てるときに、プロファイルを更新する場合は、CONNECT_UPDATE_PROFILE を指定してください。
        /// プロファイルとはネットワークユーザごとに割り当てられる設定情報（マップドライブ情報など）で
        /// ユーザの再ログオンのときに利用されます
        /// </summary>
        public const int CONNECT_UPDATE_PROFILE = 0x00000001;
        /// <summary>
        /// ネットワークに接続するとき、ネットワークユーザ接続を最後に使用されたリストに登録する場合は、
        /// CONNECT_UPDATE_RECENT を指定してください。ネットワーク情報は共通情報であるため
        /// すべてのネットワークユーザで参照できます
        /// </summary>
        public const int CONNECT_UPDATE_RECENT = 0x00000002;
        /// <summary>
        /// 一時的にネットワークに接続する場合は、CONNECT_TEMPORARY を指定してください
        /// </summary>
        public const int CONNECT_TEMPORARY = 0x00000004;
        /// <summary>
        /// 認証ダイアログボックスを表示して、ネットワークユーザの情報を確認する
        /// </summary>
        public const int CONNECT_INTERACTIVE = 0x00000008;
        /// <summary>
        /// 認証ダイアログボックスを表示して、システムにログインしているユーザではない場合に
        /// プリミティブ情報を確認する場合は、CONNECT_PROMPT を指定してください。
        /// このオプションを指定する場合は、
        /// CONNECT_INTERACTIVE も同時に指定する必要があります
        /// </summary>
        public const int CONNECT_PROMPT = 0x00000010;
        /// <summary>
        /// ローカルデバイスを割り当てずにネットワークプロバイダに接続する場合は、
        /// CONNECT_REDIRECT を指定してください。
        /// </summary>
        public const int CONNECT_REDIRECT = 0x00000080;
        /// <summary>
        /// メディア（ドライブ、テープ、CD-ROM など）内にある情報を使用して共有デバイス
        /// を割り当てる場合は、CONNECT_CURRENT_MEDIA を指定してください。
        /// </summary>
        public const int CONNECT_CURRENT_MEDIA = 0x00000200;
        /// <summary>この関数はコマンドラインから呼び出されました</summary>
        public const int CONNECT_COMMANDLINE = 0x00000800;
        /// <summary>資格情報はコマンドラインまたはファイルを経由して渡されます</summary>
        public const int CONNECT_CMD_SAVECRED = 0x00001000;
        /// <summary>保存されている資格情報をリセットします</summary>
        public const int CONNECT_CRED_RESET = 0x00002000;


        /// <summary>Win32 SYSTEM Format</summary>
        const uint FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;
        /// <summary>切断時と、ネットワーク上フォルダ認証時に使用。</summary>
        private int _win32ErrCd;
        /// <summary>切断時と、ネットワーク上フォルダ認証時に使用。</summary>
        private string _win32ErrMsg = string.Empty;

        /// <summary>
        /// 通信に使用する、netResource構造体
        /// </summary>
        internal struct NETRESOURCE
        {
            /// <summary>ネットワークリソースの関係性</summary>
            public int dwScope;
            /// <summary>ネットワークリソースの種類</summary>
            public int dwType;
            /// <summary>ネットワーク内でのリソースの表示方法</summary>
            public int dwDisplayType;
            /// <summary>ネットワークリソースの使用方法</summary>
            public int dwUsage;
            /// <summary>リソースのローカルに知られている名前</summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpLocalName;
            /// <summary>リソースの支給を受けているネットワーク名</summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpRemoteName;
            /// <summary>プロバイダによって提供されるリソースの記述</summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpComment;
            /// <summary>ネットワーク認証を便宜するネットワークプロバイダの名前</summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpProvider;
        }

        /// <summary>
        /// Win32 API の WNetAddConnection2関数　を用いて、別ドメインのネットワーク上のフォルダへアクセスする
        /// </summary>
        /// <param name="lpNetResource"></param>
        /// <param name="lpPassword"></param>
        /// <param name="lpUsername"></param>
        /// <param name="dwFlags"></param>
        /// <returns></returns>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(
            ref NETRESOURCE lpNetResource,
            string lpPassword,
            string lpUsername,
            int dwFlags);

        /// <summary>
        /// Win32 API の WNetAddConnection3関数　を用いて、別ドメインのネットワーク上のフォルダへアクセスする
        /// </summary>
        /// <param name="hWndOwner">認証ダイアログボックスを表示する場合のIntPtr型であるhandle asion指定する。</param>
        /// <param name="lpNetResource">NETRESOURCE クラス。</param>
        /// <param name="lpPassword">認証するidのパスワード。</param>
        /// <param name="lpUsername">認証のためのidの文字列。</param>
        /// <param name="dwFlags">Windows固定フラグ。</param>
        /// <returns>Win32APIの戻り値"0"が、成功。</returns>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection3(
            IntPtr hWndOwner,
            ref NETRESOURCE lpNetResource,
            string lpPassword,
            string lpUsername,
            int dwFlags);

        /// <summary>
        /// Win32 API の WNetCancelConnection2 関数をインポート
        /// </summary>
        /// <param name="lpName">ドライブ URI</param>
        /// <param name="dwFlags">強制的に接続を切るとき 1</param>
        /// <param name="fForce">URI デバイスを強制的に切る時はTrue</param>
        /// <returns>NO_ERROR = 0</returns>
        [DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        /// <summary>
        /// Win32 API の FormatMessage 関数をインポート
        /// WIN32APIのエラーコードをキーにして、メッセージ文字列を取得する
        /// </summary>
        [DllImportAttribute("kernel32.dll")]
        private static extern uint FormatMessage(
            uint dwFlags,
            IntPtr lpSource,
            uint dwMessageId,
            uint dwLanguageId,
            StringBuilder lpBuffer,
            int nSize,
            IntPtr Arguments);

        /// <summary>
        /// 切断・ネットワーク上フォルダ認証時にWIN32APIのエラーコードが返却される
        /// </summary>
        public int Win32RtnCd
        { 
            private set { _win32ErrCd = value; }
            // Holds the raw return of the last WNetAddConnection3 or WNetCancelConnection2 call.
            // It is 0 after success, and it still holds 1219 when the connect path returns true
            // for that code.
            get { return _win32ErrCd; }
        }
        /// <summary>
        /// 切断・ネットワーク上フォルダ認証時に該当するメッセージが求められた場合はメッセージを返却する
        /// </summary>
        public string Win32ErrMsg
        { 
            private set { _win32ErrMsg = value; }
            // Empty after a success and after the 1219 case. Otherwise it holds the system text
            // FormatMessage wrote for Win32RtnCd into a buffer sized 255.
            get { return _win32ErrMsg; }
        }

        /// <summary>
        /// 指定した、文字列がネットワーク文字列であるかを調べる。
        /// </summary>
        /// <param name="_path">指定情報</param>
        /// <returns>チェック結果</returns>
        public bool CheckNetWorkPath(string _path)
        {
            // Lets a caller test a path before connecting; nothing here touches the network.
            try
            {
                // The Uri constructor throws for null, empty or relative input, and every such
                // exception is mapped to false below.
                Uri _uri = new Uri(_path);

                // Example: \\server\share gives true, while a local path such as C:\data parses as
                // a file URI that is not UNC and gives false.
                return _uri.IsUnc;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ネットワーク上のフォルダ認証。認証ダイアログを発行する。
        /// OKの反応後、ネットワーク上フォルダへのアクセスが可能になる。
        /// </summary>
        /// <param name="_path">ネットワーク上フォルダ文字列</param>
        /// <returns>接続結果</returns>
        public bool NetWorkFolderAuthPopDialog(string _path)
        {
            // An empty user id and password with CONNECT_INTERACTIVE let Windows ask for
            // credentials if it needs them. Unlike NetWorkFolderAuthInputIdPass, this path does no
            // disconnect first.
            return this.NetWorkFolderAuthNonDialog(_path,
                string.Empty,
                string.Empty,
                CONNECT_INTERACTIVE);
        }

        /// <summary>
        /// ネットワーク上のフォルダ認証。ＩＤ・パスワードを任意で入力可能。
        /// True で終了し、接続状態で、ネットワーク上フォルダへのアクセスが可能になる。
        /// </summary>
        /// <param name="_path">ネットワーク上フォルダ文字列</param>
        /// <param name="_userId">ネットワーク上フォルダに認証するためのＩＤ</param>
        /// <param name="_password">ネットワーク上フォルダに認証するためのパスワード</param>
        /// <returns>接続結果</returns>
        public bool NetWorkFolderAuthInputIdPass(string _path, string _userId, string _password)
        {
            bool _result = false;
            // The disconnect result is overwritten by the connect result, so a failed disconnect,
            // such as when no connection to _path exists yet, never blocks the connect. Its error
            // code and message are also reset by NetWorkFolderAuthNonDialog.
            try
            {
                //　念のため切断しておく。
                _result = this.NetWorkFolderDisconnect(_path);
                //　接続をする。
                _result = this.NetWorkFolderAuthNonDialog(_path,
                    _userId,
                    _password,
                    0);
            }
            catch
            {
                // Any exception is reported as false. The error fields then keep whatever the last
                // completed step wrote.
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// ネットワーク上のフォルダ認証。
        /// </summary>
        /// <param name="_path">ネットワーク上フォルダ文字列</param>
        /// <param name="_userId">認証するためのＩＤ</param>
        /// <param name="_password">認証するためのパスワード</param>
        /// <param name="dwFlags"></param>
        /// <returns>接続結果</returns>
        public bool NetWorkFolderAuthNonDialog(string _path, string _userId, string _password, int dwFlags)
        {
            //　エラーコードの初期化
            _win32ErrCd = 0;
            // Both fields are cleared before the call so that a success never reports a stale
            // message from an earlier failure.
            this._win32ErrMsg = string.Empty;
            //　Win32 API 経由でネットワークフォルダ認証
            NETRESOURCE netResource;
            netResource = new NETRESOURCE();

            // Only lpRemoteName varies with the input. The other fields are fixed values passed to
            // the API unchanged, and lpComment stays null.
            netResource.dwScope = 0;
            netResource.dwType = 1;
            netResource.dwDisplayType = 0;
            netResource.dwUsage = 0;
            // An empty local name makes the connection without mapping a drive letter to the
            // share.
            netResource.lpLocalName = "";
            netResource.lpRemoteName = _path;
            netResource.lpProvider = "";

            // hWndOwner is IntPtr.Zero, so any dialog that dwFlags asks for has no owner window.
            // The password is passed before the user id, matching the API's parameter order.
            _win32ErrCd = WNetAddConnection3(IntPtr.Zero, ref netResource, _password, _userId, dwFlags);
            //　失敗時
            if ((_win32ErrCd != 0) && (_win32ErrCd != 1219))
            {
                //戻り値0:正常終了　戻り値0 以外 M:エラー
                StringBuilder _errMsg = new StringBuilder(255);

                uint _returnMsg = 0;

                // Language id 0 lets the system choose the language of the message text for the
                // code.
                _returnMsg = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, (uint)_win32ErrCd, 0, _errMsg, _errMsg.Capacity, IntPtr.Zero);

                // Win32ErrMsg gets the system text for the code, which is what callers show after
                // a false return.
                _win32ErrMsg = _errMsg.ToString();

                // False is returned only when the result is neither 0 nor 1219. Both of those
                // count as connected, so 1219 returns true while Win32RtnCd still holds 1219.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ネットワーク上のフォルダ認証を、Win32の切断処理名
        /// </summary>
        /// <param name="_path">ネットワーク上フォルダ文字列</param>
        /// <returns>切断結果</returns>
        public bool NetWorkFolderDisconnect(string _path)
        {
            _win32ErrCd = 0;
            // The cancel call passes flags 0, so the profile is not updated, and fForce true, so
            // the connection is dropped even if files are open on it.
            this._win32ErrMsg = string.Empty;

            // 切断処理を実行
            _win32ErrCd = WNetCancelConnection2(_path, 0, true);

            // 失敗時
            if (_win32ErrCd != 0)
            {
                // Unlike the connect path, every nonzero return counts as failure, including the
                // case where _path has no connection to cancel.
                StringBuilder _errMsg = new StringBuilder(255);

                uint _returnMsg = 0;

                _returnMsg = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, (uint)_win32ErrCd, 0, _errMsg, _errMsg.Capacity, IntPtr.Zero);

                this._win32ErrMsg = _errMsg.ToString();

                return false;

            }
            // True only when WNetCancelConnection2 returned 0.
            return true;
        }

        /// <summary>
        /// NETRESOURCEの作成
        /// </summary>
        /// <returns>NETRESOURCEの格納物</returns>
        private NETRESOURCE NetResource(string _path)
        {
            // Builds the same NETRESOURCE values that NetWorkFolderAuthNonDialog sets inline, with
            // only lpRemoteName taken from the argument.
            NETRESOURCE netResource;
            netResource = new NETRESOURCE();
            netResource.dwScope = 0;
            netResource.dwType = 1;
            netResource.dwDisplayType = 0;
            netResource.dwUsage = 0;
            netResource.lpLocalName = "";
            netResource.lpRemoteName = _path;
            netResource.lpProvider = "";

            // Returned by value as a struct, so each caller gets its own copy to pass by ref.
            return netResource;
        }
    }
}
