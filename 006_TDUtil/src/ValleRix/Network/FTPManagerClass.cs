/*
 * Downloads files from one FTP server folder into an existing local folder over a Dart.Ftp
 * connection, either every entry in the folder or only the names a caller lists. Callers set the
 * server, port, credentials, remote folder, local path and overwrite flag through the properties,
 * then call FtpLoadFile or FtpLoadFolder; both run _GetFile, which connects, authenticates, lists
 * the folder, downloads each chosen entry and closes the connection in its finally block. Progress
 * reported by the library goes through ftp_Progress, which updates UpdateAverage and forwards the
 * event to ManageProgress or StopProgress. Failures are logged and reported through a new
 * MsgObj_Monitor and a false return instead of being thrown, and IsAbortDataFlg is checked before
 * each entry so a caller can stop the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net.Sockets;

using VeltaRel.Global;
using VeltaRel;
using VeltaRel.FileIO;
using Dart.Ftp;

namespace ValleRix.Network
{
    /// <summary>	
    /// FTPのダウンロード管理用クラス
    /// </summary>>
    public class FTPManagerClass
    {
        // SYSTEM_LOG_LOAD
        private SystemLogClass SLC = new SystemLogClass();

        // Class内変数
        private string _strFtp = "";
        /// <summary>
        /// Standard FTP control port; used unless a caller sets intPort before downloading.
        /// </summary>
        private int _intPort = 21;
        private string _strUserName = "";
        private string _strPassword = "";
        private string _strFtpFolder = "";
        private string _strFtpName = "";
        private string _strDownLoadPass = "";
        /// <summary>
        /// Defaults to true, so existing local files are replaced unless a caller turns this off.
        /// </summary>
        private bool _OverwriteFlg = true;
        /// <summary>
        /// Read before each listing entry in _GetFile; once true, the loop stops and the
        /// missing-file report is skipped.
        /// </summary>
        private bool _IsAbortDataFlg = false;

        /// <summary>
        /// Replaced with a new MsgObject on each failure in _GetFile, so after a false return it
        /// holds the message for that failure.
        /// </summary>
        private MsgObject _MsgObj_Monitor;
        /// <summary>
        /// One client instance serves every download call made on this object.
        /// </summary>
        private Dart.Ftp.Ftp _ftp = new Dart.Ftp.Ftp();

        /// <summary>
        /// Only values from 1 to 99 change the session's ProgressSize; 0 or 100 leaves whatever
        /// value the session already has.
        /// </summary>
        private int _intPercentage = 0;
        /// <summary>
        /// Reset to 0 before each file and set by ftp_Progress to the copy percentage, or to 100 on
        /// completion.
        /// </summary>
        private int _UpdateAverage;
        private int _intProgressSize;

        private List<string> _getFileList;

        /// <summary>	
        /// FTP処理を中断する
        /// </summary>	
        public bool IsAbortDataFlg
        {
            get
            {
                return _IsAbortDataFlg;
            }
            set
            {
                _IsAbortDataFlg = value;
            }
        }

        /// <summary>	
        /// FTPサーバのアドレス
        /// </summary>	
        public string strFtp
        {
            get
            {
                return _strFtp;
            }
            set
            {
                _strFtp = value;
            }
        }

        /// <summary>	
        /// FTPのポート番号
        /// </summary>	
        public int intPort
        {
            get
            {
                return _intPort;
            }
            set
            {
                _intPort = value;
            }
        }

        /// <summary>	
        /// FTPのユーザ名
        /// </summary>	
        public string strUserName
        {
            get
            {
                return _strUserName;
            }
            set
            {
                _strUserName = value;
            }
        }

        /// <summary>	
        /// FTPのパスワード
        /// </summary>	
        public string strPassword
        {
            get
            {
                return _strPassword;
            }
            set
            {
                _strPassword = value;
            }
        }

        /// <summary>	
        /// FTPのファイル存在フォルダ
        /// </summary>	
        public string strFtpFolder
        {
            get
            {
                return _strFtpFolder;
            }
            set
            {
                _strFtpFolder = value;
            }
        }

        /// <summary>	
        /// FTPのファイル名
        /// </summary>	
        public string strFtpName
        {
            get
            {
                return _strFtpName;
            }
            set
            {
                _strFtpName = value;
            }
        }

        /// <summary>	
        /// ダウンロードするパス
        /// </summary>	
        public string strDownLoadPass
        {
            get
            {
                return _strDownLoadPass;
            }
            set
            {
                _strDownLoadPass = value;
            }
        }

        /// <summary>	
        /// ダウンロード時に上書きを行うかどうか
        /// </summary>	
        public bool OverwriteFlg
        {
            get
            {
                return _OverwriteFlg;
            }
            set
            {
                _OverwriteFlg = value;
            }
        }

        /// <summary>	
        /// プログレスバーのボールの出し方
        /// </summary>	
        public int intPercentage
        {
            get
            {
                return _intPercentage;
            }
            set
            {
                _intPercentage = value;
            }
        }

        /// <summary>	
        /// 現在ダウンロードしているファイルの割合を調べるために利用
        /// </summary>	
        public int UpdateAverage
        {
            get
            {
                return _UpdateAverage;
            }
            set
            {
                _UpdateAverage = value;
            }
        }

        public int intProgressSize
        {
            get
            {
                return _intProgressSize;
            }
            set
            {
                _intProgressSize = value;
            }
        }
        /// <summary>	
        /// メッセージオブジェクト
        /// </summary>	
        public MsgObject MsgObj_Monitor
        {
            get
            {
                return _MsgObj_Monitor;
            }
            set
            {
                _MsgObj_Monitor = value;
            }
        }

        /// <summary>	
        /// イベント
        /// </summary>	
        public event EventHandler<ProgressEventArgs> ManageProgress;
        /// <summary>
        /// Raised by ftp_Progress when a transfer item reports the Canceled status.
        /// </summary>
        public event EventHandler<ProgressEventArgs> StopProgress;

        public List<string> GetFileList
        {
            get
            {
                return _getFileList;
            }
            set
            {
                _getFileList = value;
            }
        }
        /// <summary>
        /// 複数のファイルのみダウンロードする処理
        /// </summary>
        /// <param name="_strFleList"></param>
        /// <returns></returns>
        public bool FtpLoadFile(List<string> _strFleList)
        {
            // Mode 1: only listing entries whose names appear in the given list are downloaded.
            return _GetFile(1, _strFleList);
        }


        /// <summary>
        /// フォルダ内のすべてのファイルをダウンロードする処理
        /// </summary>
        /// <returns></returns>
        public bool FtpLoadFolder()
        {
            // Mode 0 with no name list: every entry returned by the folder listing is downloaded.
            return _GetFile(0, null);
        }

        /// <summary>
        /// ファイル処理のメイン
        /// </summary>
        /// <param name="_sw"></param>
        /// <param name="_strFtpNameMulti"></param>
        /// <returns></returns>

        private bool _GetFile(int _sw, List<string> _strFtpNameMulti)
        {
            // Stays true unless a catch block clears it; the two early returns give false
            // directly, so true means no exception was raised, even if some files were skipped.
            bool r = true;
            // Records the name of each file that was actually fetched; skipped, unsafe and
            // existing non-overwritten files are not added.
            List<string> _Get = new List<string>();

            //ダウンロードファイルフォルダが存在しない場合
            if (!System.IO.Directory.Exists(_strDownLoadPass))
            {
                // Checked before any connection is opened, so a missing local folder costs no
                // network traffic.
                SLC.Error(17001064);
                this._MsgObj_Monitor = new MsgObject(17001014);
                //ダウンロード失敗
                return false;
            }
            try
            {
                //FTPアドレスの登録
                _ftp.Session.RemoteEndPoint.HostNameOrAddress = this._strFtp;

                //ポート番号の登録
                _ftp.Session.RemoteEndPoint.Port = this._intPort;

                //ユーザ名の登録
                _ftp.Session.Username = this._strUserName;

                //パスワードの登録
                _ftp.Session.Password = this._strPassword;

                //FTPサーバ接続
                _ftp.Connect();

                //FTPサーバ認証
                _ftp.Authenticate();

                //イベント処理
                _ftp.Progress += new EventHandler<ProgressEventArgs>(ftp_Progress);

                int mulcnt = 0;

                if (_strFtpNameMulti != null)
                {
                    mulcnt = _strFtpNameMulti.Count;
                }
                string _rlfn = "";
                string _lfn = "";

                //ファイルリストの取得
                Listing _FileList = _ftp.List(_strFtpFolder, "*.*", ListType.Default);
                // An empty listing counts as failure; the finally block still runs after this
                // return and closes only if still connected.
                if (_FileList.Count == 0)
                {
                    //ファイルがフォルダ内にない場合
                    if (_ftp.Connected)
                    {
                        //FTP切断
                        _ftp.Close();
                    }
                    SLC.Error(17001054);
                    //指定ファイルはリストにありません
                    this._MsgObj_Monitor = new MsgObject(17001064);
                    return false;
                }

                bool _dlLoad;

                List<string> _strNonList = new List<string>();

                if (_strFtpNameMulti != null)
                {
                    // This is the caller's own list, not a copy, so each matched name removed
                    // below also disappears from the list the caller passed in.
                    _strNonList = _strFtpNameMulti;
                }

                int i = 0;

                //----------------------------------
                //1個ずつダウンロードとする複数の場合も含む
                foreach (Dart.Ftp.ListEntry _listEntry in _FileList)
                {
                    //abort flag確認
                    if (this._IsAbortDataFlg)
                    {
                        // Leaving here skips the rest of the entries and, because of the flag test
                        // after the loop, the report of missing names.
                        break;
                    }

                    _dlLoad = false;

                    //----------------------------------
                    switch (_sw)
                    {
                        case 0:
                            _dlLoad = true;

                            break;
                        case 1:
                            // List<string>.Contains compares names exactly and case-sensitively,
                            // so "A.csv" requested does not match "a.csv" listed.
                            if (_strFtpNameMulti.Contains(_listEntry.Name))
                            {
                                _dlLoad = true;
                                //ファイルを見つけ次第、除外する
                                _strNonList.Remove(_listEntry.Name);
                            }

                            break;
                    }

                    if (_dlLoad)
                    {
                        // Remote path joins with a forward slash and local path with Path.Combine;
                        // for folder "out" and name "a.csv" the remote path is "out/a.csv".
                        _rlfn = _strFtpFolder + "/" + _listEntry.Name;
                        _lfn = System.IO.Path.Combine(_strDownLoadPass, _listEntry.Name);

                        //ダウンロードフォルダの外を指すファイル名は対象外とする
                        if (!IsInsideFolder(_strDownLoadPass, _lfn))
                        {
                            continue;
                        }

                        //プログレスバーの最大値を設定
                        this._UpdateAverage = 0;
                        // The divisor uses integer division: with intPercentage 25 it is 100/25 =
                        // 4, so a 1000-byte file gets ProgressSize 250; with 30 it is 100/30 = 3,
                        // giving 333.
                        if (this._intPercentage > 0 && this._intPercentage < 100)
                        {
                            int _lng = (int)_ftp.GetSize(_rlfn);
                            if (_lng / (100 / this._intPercentage) > MAX_FTP_FILE_SIZE)
                            {
                                _ftp.Session.ProgressSize = MAX_FTP_FILE_SIZE;
                            }
                            else
                            {
                                _ftp.Session.ProgressSize = _lng / (100 / this._intPercentage);
                            }
                        }

                        //ファイルのダウンロード
                        if (this._OverwriteFlg)
                        {
                            // With overwrite on, the file is fetched whether or not a local copy
                            // exists.
                            _ftp.Get(_rlfn, _lfn, Synchronize.None);
                            //view 取得済みのファイル
                            _Get.Add(_listEntry.Name);
                        }
                        else
                        {
                            //ファイルが存在しないときのみ上書き
                            if (!File.Exists(_lfn))
                            {
                                // With overwrite off, only files absent locally are fetched; an
                                // existing file is kept and its path is logged instead.
                                _ftp.Get(_rlfn, _lfn, Synchronize.None);
                                _Get.Add(_listEntry.Name);
                            }
                            else
                            {
                                SLC.ErrorFormat(17001044, _lfn);
                            }
                        }
                    }
                }

                if (!this._IsAbortDataFlg)
                {
                    // Names still in the list were requested but never matched a listing entry;
                    // they are joined with a leading space each, for example " b.csv c.csv", into
                    // one log entry.
                    if (_strNonList.Count > 0)
                    {
                        //見つからなかったファイルを表示する
                        string _wklist = "";

                        for (i = 0; i < _strNonList.Count; i++)
                        {
                            _wklist = _wklist + " " + _strNonList[i];
                        }

                        //console 存在しないファイルがある
                        SLC.ErrorFormat(17001084, _wklist);
                    }
                }

            }
            catch (SocketException se)
            {
                // NoData and any other unlisted socket error share the same user message, while
                // TimedOut gets its own; all three log with different codes.
                if (se.SocketErrorCode == SocketError.NoData)
                {
                    SLC.Error(17001024, se);
                    //FTPサーバからデータを読取りできない場合に投げられます。
                    this._MsgObj_Monitor = new MsgObject(17001054);
                    r = false;
                }
                else if (se.SocketErrorCode == SocketError.TimedOut)
                {
                    //接続要求から応答がないため、接続を確立できませんでした。
                    SLC.Error(17001014, se);
                    this._MsgObj_Monitor = new MsgObject(17001044);
                    r = false;
                }
                else
                {
                    SLC.ErrorExceptionFormat(17001034, se, se.SocketErrorCode.ToString());
                    //FTPクライアント内のエラー
                    this._MsgObj_Monitor = new MsgObject(17001054);
                    r = false;
                }
            }
            catch (Exception ex)
            {
                // Any non-socket exception, including ones from listing or Get, ends the whole run
                // with false; files already fetched stay on disk.
                SLC.ErrorExceptionFormat(17001074, ex);
                this._MsgObj_Monitor = new MsgObject(17001074);
                r = false;
            }
            finally
            {
                // Closing is wrapped separately so a failure while disconnecting is only logged
                // and cannot replace the result already chosen.
                try
                {
                    if (_ftp.Connected)
                    {
                        //FTP切断
                        _ftp.Close();
                    }
                }
                catch (Exception ex1)
                {
                    SLC.ErrorExceptionFormat(17001074, ex1);
                }
            }

            return r;
        }

        private const int MAX_FTP_FILE_SIZE = int.MaxValue;

        /// <summary>
        /// Resolves both paths to absolute form and checks prefix case-insensitively; the trailing
        /// separator added to the root keeps "C:\dl2\a" from matching base "C:\dl", while
        /// "C:\dl\a.txt" passes and "C:\dl\..\x.txt" resolves to "C:\x.txt" and fails.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        void ftp_Progress(object sender, ProgressEventArgs e)
        {
            // Only Canceled, Complete and Copying statuses are handled; any other status raises no
            // event and leaves UpdateAverage unchanged.
            switch(e.Item.Status)
            {
                // FTPコネクション終了
                case CopyStatus.Canceled:
                    if (StopProgress != null)
                    {
                        StopProgress(this, e);
                    }
                    break;

                // 完了した場合
                case CopyStatus.Complete:
                // コピー中
                case CopyStatus.Copying:
                    if (e.Item.Status == CopyStatus.Complete )
                    {
                        this._UpdateAverage = 100;
                    }
                    else
                    {
                        this._UpdateAverage = (int)e.Item.Percentage;
                    }

                    if (ManageProgress != null)
                    {
                        ManageProgress(this, e);
                    }
                    break;
            }
        }
    }
}
