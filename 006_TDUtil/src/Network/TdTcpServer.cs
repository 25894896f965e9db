/*
 * Accepts TCP clients on one port and keeps one TcpClientHandler per client, keyed by remote IP
 * address and port. ServerStart launches a thread running ServerListen, which blocks in
 * AcceptSocket, registers each new endpoint and wires the handler's ReadComplete and DeleteClient
 * events into the protected DataReceived and CloseClient events for a derived class. SendData,
 * IsConnected and DisconnectClient look handlers up by endpoint. CloseServer stops the listener,
 * aborts the thread and closes every handler. Every shown access to _lstClientHandler holds a lock
 * on that list, and RemoveClient relies on its callers holding it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using VeltaRel.FileIO;

namespace TDUtil.Network
{
	#region TdTcpServer
	/// <summary>サーバー機器側のソース</summary>
	public class TdTcpServer
	{
        #region クラス変数・イベント処理変数
        //------------------------------------------------

        /// <summary>ログ出力クラス</summary>
        SystemLogClass _SLC = new SystemLogClass();

        #region ソケット通信変数
        /// <summary>通信用リスナー</summary>
        TcpListener _listener;
        /// <summary>通信用リスナー用スレッド</summary>
        Thread _threadServer;
        #endregion

        //------------------------------------------------
        #region デリゲートイベント処理変数
        /// <summary>リード完了時のコールバック</summary>
        protected event EventHandler DataReceived;

        /// <summary>クローズ完了時のコールバック</summary>
        protected event EventHandler CloseClient;

        /// <summary>コネクト完了時のコールバック</summary>
        protected event EventHandler ConnectClient;


        /// <summary>通信失敗時のコールバック</summary>
        protected event EventHandler FailListen;
        #endregion
        //------------------------------------------------
        #endregion

        #region 自己参照クラス
        //------------------------------------------------
        #region List<TcpClientHandler>接続中の通信用クラスのリスト
        /// <summary>
        /// 接続中の通信用クラスのリスト
        /// </summary>
        private List<TcpClientHandler> _lstClientHandler = new List<TcpClientHandler>();
        #endregion
        //------------------------------------------------
        #endregion

        #region メソッド
        //-----------------------------------------
        #region メソッドグループ１：ソケット通信スタート
        /// <summary>ソケット通信スタート</summary>
        protected bool ServerStart(int _port)
        {
            //指定したポート番号にて、ポートというかアドレス相当の
            //サーバー側の待ち受け準備を行う機能
            try
            {
                // _portNo must be set before the thread starts, because ServerListen reads it to
                // create the listener.
                _portNo = _port;
                _threadServer = new Thread(ServerListen);
                _threadServer.Start();
                // True means only that the thread started. A failure to bind or listen happens
                // later on that thread and is reported through FailListen.
                return true;
            }
            catch (Exception)
            {
                //エラー
                _listener.Stop();
                return false;
            }
        }
        #endregion
        //--------------------
        #region メソッドグループ２：ソケット通信ＳＥＮＤ
        /// <summary>ソケット通信ＳＥＮＤ</summary>
        protected void SendData(IPAddress _ipAddress, Int32 _portNumber, byte[] _sendBuffer)
        {
            //ポート番号等で、待ち受け管理されている、
            //通信用うリストから、指定したリストを検索し、
            //探し当てたら、そこに、byteのバッファを引数に持つ、SendDataメソッドを実行し、
            //サーバーから、クライアントへ送り先ポート番号等指定で、送るイメージ
            bool _snCheck = true;
            // _idx counts the entries skipped before a match. Example: with handlers A, B and C
            // and a target matching B, A raises _idx to 1 and the loop breaks at B, so _idx is 1,
            // which is B's index.
            int _idx = 0;
            lock (_lstClientHandler)
            {
                foreach (TcpClientHandler _hnd in _lstClientHandler)
                {
                    if (_hnd.ipAddress.Equals(_ipAddress))
                    {
                        if (_hnd.portNumber.Equals(_portNumber))
                        {
                            // A handler's SendData returns false only when BeginWrite throws. When
                            // no handler matches, _snCheck stays true and nothing is removed.
                            _snCheck = _hnd.SendData(_sendBuffer);
                            break;
                        }
                    }
                    _idx++;
                }
                //送信失敗時、該当通信用リストハンドルを削除
                if (!_snCheck)
                {
                    // The count check guards the index; after a match, _idx points at the matching
                    // entry.
                    if (_lstClientHandler.Count > _idx)
                    {
                        // Clone copies only the socket reference, so CloseClient receives an
                        // object without ipAddress or portNumber. The listed handler is removed
                        // from the list here but not closed.
                        TcpClientHandler _handler = (TcpClientHandler)_lstClientHandler[_idx].Clone();
                        RemoveClient(_handler, _idx);
                    }
                }
            }
        }
        #endregion
        //--------------------
        #region メソッドグループ３：クライアント接続状態確認
        /// <summary>クライアント接続状態確認</summary>
        protected bool IsConnected(IPAddress _ipAddress, Int32 _portNumber)
        {
            //接続できているかどうか調べている
            lock (_lstClientHandler)
            {
                foreach (TcpClientHandler _hnd in _lstClientHandler)
                {
                    if (_hnd.ipAddress.Equals(_ipAddress))
                    {
                        if (_hnd.portNumber.Equals(_portNumber))
                        {
                            // Only registration is checked. A handler whose client has dropped
                            // stays listed until DeleteClient removes it.
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
        //--------------------
        #region メソッドグループ４：該当クライアント切断
        /// <summary>該当クライアント切断</summary>
        protected void DisconnectClient(IPAddress _ipAddress, Int32 _portNumber)
        {
            int _no = 0;
            bool _ipCheck = false;
            lock (_lstClientHandler)
            {
                foreach (TcpClientHandler _hnd in _lstClientHandler)
                {
                    if (_hnd.ipAddress.Equals(_ipAddress))
                    {
                        if (_hnd.portNumber.Equals(_portNumber))
                        {
                            _ipCheck = true;
                            break;
                        }
                    }
                    _no++;
                }

                if (_ipCheck)
                {
                    //ハンドル情報から接続コードを読み取り切断
                    TcpClientHandler _handler = (TcpClientHandler)_lstClientHandler[_no].Clone();
                    // The clone is taken before CLose, so CloseClient still gets an object that
                    // holds the socket reference.
                    _lstClientHandler[_no].CLose();
                    _lstClientHandler[_no].socketForClient.Close();
                    RemoveClient(_handler, _no);
                }
            }
        }
        #endregion
        //--------------------
        #region メソッドグループ５：サーバースレッド終了処理
        /// <summary>サーバースレッド終了処理</summary>
        protected void CloseServer()
        {
            //サーバー側の待ち受けスレッド終了の流れ

            if (_listener != null)
            {
                //リスナーを止める
                _listener.Stop();
                // Between stopping the listener and aborting the thread, a 20 ms spin wait runs.
                // Stopping makes the blocked AcceptSocket throw, and ServerListen ignores that
                // error code.
                _Wait(20);
                _listener = null;
            }
            if (_threadServer != null)
            {
                //アボートすることで、スレッドの終了通知
                _threadServer.Abort();
                _threadServer = null;
            }
            //接続中クライアントのソケットをクローズ
            _ListenerTerminate();
        }
        #endregion
        //--------------------
        #region メソッドグループ６：サーバーリッスン処理
        /// <summary>
        /// クライアントからの開始指示待ち受け
        /// クライアントからの処理で実行される。
        /// </summary>
        private void ServerListen()
        {
            //サーバー側リスナーの待ち受け
            try
            {
                // IPAddress.Any listens on every local IPv4 interface at _portNo.
                _listener = new TcpListener(IPAddress.Any, _portNo);
                _listener.Start();

                bool _ruleAction = true;
                // The loop never sets _ruleAction to false. It ends only when AcceptSocket or
                // another call throws, which includes the listener being stopped.
                while (_ruleAction)
                {
                    //Acceptされるのをここで(AcceptSocket（）の引数はオーバーロードにより、いくつか種類がある)
                    //socket通信のための識別子で、必須
                    Socket _soc = _listener.AcceptSocket();
                    //通信で使用する専用の、ハンドラクラスのインスタンス
                    TcpClientHandler _tch = new TcpClientHandler();
                    //socketが送信して来たソケットの情報
                    //通信時の送り教えの情報【IPとポート。スリーハンドシェーク後にやり取り】
                    IPEndPoint _tcpEnd = (IPEndPoint)_soc.RemoteEndPoint;
                    //IPアドレスの取得
                    IPAddress _ipAdr = _tcpEnd.Address;
                    //ポート番号の取得
                    int _portNum = _tcpEnd.Port;

                    //送られてきたIPアドレス・ポート番号を一覧(_lstClientHandler)で保持して無ければ、
                    //通信用ハンド(TcpClientHandler _tch)を作成して通信にきが用意完了後，
                    //通信用リスト(_lstClientHandler)にハンドルを格納する
                    lock (_lstClientHandler)
                    {
                        // A second connection from an endpoint already in the list is not
                        // registered and gets no handler.
                        if (_IpAdressCheck(_ipAdr, _portNum))
                        {
                            _tch.socketForClient = _soc;
                            _tch.ipAddress = _ipAdr;
                            _tch.portNumber = _portNum;
                            _lstClientHandler.Add(_tch);

                            //ソケットセット開始
                            _tch.Start();
                            //以降、ハンドルクラス側がRead内容を取る処理となるので以下でイベントを登録
                            //デリゲート登録：　１、受信処理完了時のイベント　２、クライアント削除時のイベント
                            _tch.ReadComplete += new EventHandler(_Handler_ReadComplete);
                            // Events are attached before StartRead, so the first received chunk
                            // can reach DataReceived and a drop can reach CloseClient.
                            _tch.DeleteClient += new EventHandler(_Handler_DeleteClient);

                            if (ConnectClient != null)
                            {
                                // ConnectClient receives the handler as sender while the list lock
                                // is still held.
                                ConnectClient(_tch, EventArgs.Empty);
                            }
                            //リスト登録が完了している状態で、リード待ち受け開始。
                            _tch.StartRead();
                        }
                    }
                }
            }
            catch (SocketException excp)
            {
                if (excp.ErrorCode != 10004) //　ブロックされた操作はリスナーの停止により正常です
                {
                    this._errorHandler(excp);
                }
            }
            catch (Exception excp)
            {
                this._errorHandler(excp);
            }
        }
        #endregion
        //--------------------
        #region メソッドグループ９８：
        private void _errorHandler(System.Exception ex)
        {
            // Any listening failure other than the stop case ends the accept loop. It is logged
            // and then reported through FailListen.
            _SLC.Error(12101004, ex);
            if (this.FailListen != null)
                this.FailListen(this, EventArgs.Empty);

        }
        #endregion

        #region メソッドグループ９９：
        //--------------------
        #region IPとポートの重複チェック関数
        /// <summary>IPとポートの重複チェック関数</summary>
        private bool _IpAdressCheck(IPAddress _ipAdress, int _portNumber)
        {
            // The caller must hold the list lock. Returns false when this IP address and port pair
            // is already present.
            foreach (TcpClientHandler _hnd in _lstClientHandler)
            {
                if (_hnd.ipAddress.Equals(_ipAdress))
                {
                    if (_hnd.portNumber.Equals(_portNumber))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        //--------------------
        #region 受信完了デリゲート処理本文
        /// <summary>受信完了デリゲート処理本文</summary>
        private void _Handler_ReadComplete(object sender, EventArgs e)
        {
            //ここで対応先のソースへ処理を渡す
            if (this.DataReceived != null)
            {
                // sender is the TcpClientHandler, so a derived class reads its ReadData to get the
                // chunks.
                this.DataReceived(sender, EventArgs.Empty);
            }
        }
        #endregion
        //--------------------
        #region クライアント削除デリゲート処理本文
        /// <summary>クライアント削除デリゲート処理本文</summary>
        private void _Handler_DeleteClient(object sender, EventArgs e)
        {
            TcpClientHandler _handler = (TcpClientHandler)sender;
            lock (_lstClientHandler)
            {
                for (int _cnt = 0; _cnt < this._lstClientHandler.Count; _cnt++ )
                {
                    // Reference comparison finds the exact handler. If it was already removed, for
                    // example by DisconnectClient or a failed SendData, nothing happens.
                    if (this._lstClientHandler[_cnt] == _handler)
                    {
                        RemoveClient(_handler, _cnt);
                        return;
                    }
                }
            }
        }
        #endregion
        //--------------------
        #region ハンドルリストから該当接続キーの物を削除
        /// <summary>ハンドルリストから該当接続キーの物を削除</summary>
        private void RemoveClient(TcpClientHandler _hndler, int _indx)
        {
            //ハンドル情報から接続コードを読み取り切断
            _lstClientHandler.RemoveAt(_indx);

            //以下クローズ時にコールバック。
            if (CloseClient != null)
            {
                // Every caller already holds the list lock, so CloseClient handlers run under it.
                CloseClient(_hndler, EventArgs.Empty);
            }
        }
        #endregion
        //--------------------
        #region クライアントへの通信用ハンドル消去
        /// <summary>クライアントへの通信用ハンドル消去</summary>
        private void _ListenerTerminate()
        {
            lock (_lstClientHandler)
            {
                // Handlers are closed and dropped without raising CloseClient.
                foreach (TcpClientHandler _hnd in this._lstClientHandler)
                {
                    //ハンドル保持中の、ソケット情報クローズ
                    _hnd.CLose();
                }
                this._lstClientHandler.Clear();
            }
        }
        #endregion
        //--------------------
        #region 待ち時間
        /// <summary>待ち時間</summary>
        private void _Wait(int _waitCnt)
        {
            System.Diagnostics.Stopwatch _watch = new System.Diagnostics.Stopwatch();
            // Spins on the stopwatch instead of sleeping. The loop ends once ElapsedMilliseconds
            // exceeds _waitCnt, so _Wait(20) returns at 21 ms.
            _watch.Start();
            //ミリ秒単位
            do { } while (_watch.ElapsedMilliseconds <= _waitCnt);
            _watch.Stop();
            _watch = null;
        }
        #endregion
        //--------------------
        #endregion
        #endregion
		#region Class変数子･ソケット通信用変数
		int _portNo = -1;//待ち受けに使用するポート番号
		#endregion
	}
	#endregion
}
