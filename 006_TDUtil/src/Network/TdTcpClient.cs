/*
 * Connects to a TCP server asynchronously, keeps a receive loop running and sends data
 * synchronously, reporting progress through the Connect, DataReceived and Disconnect events.
 * StartClientAsync opens an IPv4 socket and begins the connect. _ConnectCallback finishes it,
 * starts the first BeginReceive and raises Connect with a result number. Each _ReceiveDataCallback
 * copies the received bytes into ReadData, raises DataReceived and starts the next receive, until
 * a zero-byte read or an error calls _Close. syncLock orders sends, receive completion and
 * re-arming against _Close, which sets mySocket to null and so ends the loop.
 */
using System;
using System.Net;
using System.Net.Sockets;
using VeltaRel.FileIO;

namespace TDUtil.Network
{
    using TDUtil = TDUtil.Object;
    #region TdTcpClient
    /// <summary>
    /// サーバーに接続用のクライアントクラスのソース
    /// </summary>
    public class TdTcpClient
    {
        #region Class変数･Delegate･定数･イベント処理

        #region Summary
        /// <summary>ログ出力クラス</summary>
        protected SystemLogClass _SLC = new SystemLogClass();
        #endregion

        #region Summary
        /// <summary>接続完了時のコールバックイベント</summary>
        public event EventHandler<TDUtil.CdNumberEventArgs> Connect;
        #endregion

        #region Summary
        /// <summary>受信完了時のコールバックイベント</summary>
        public event EventHandler DataReceived;
        #endregion

        #region Summary
        /// <summary>切断時のコールバックイベント</summary>
        public event EventHandler Disconnect;

        #endregion

        #region Summary
        /// <summary>受け取りリクエスト最大バッファ数</summary>
        const int MAX_READ_BUFFER = 128;
        #endregion

        #region Summary
        /// <summary>受け取りリクエストバッファ</summary>
        private byte[] _buffer;
        #endregion

        #region Summary
        /// <summary>受け取りデータ保存バッファ</summary>
        private byte[] _readData;
        /// <summary>
        /// 受け取りデータ保存バッファ
        /// </summary>
        public byte[] ReadData
        {
            // Holds only the latest received chunk, at most 128 bytes, and is null before the
            // first receive. Each receive assigns a new array, so a reference taken in a
            // DataReceived handler keeps its contents.
            get { return _readData; }
        }
        #endregion

        #region Summary
        /// <summary>ソケットオブジェクト</summary>
        private Socket mySocket;
        #endregion
        #region Summary
        /// <summary>コールバックの最中かどうか</summary>
        private bool _isCallBack;
        #endregion
        #region Summary
        /// <summary>マルチスレッドどうしで関数を実行するのを防ぐためのオブジェクト</summary>
        private readonly object syncLock = new object();
        #endregion

        #region Summary
        /// <summary>接続完了時のCD開示用</summary>
        TDUtil.CdNumberEventArgs _args = new TDUtil.CdNumberEventArgs();
        #endregion
        #endregion
        #region MethodGroup01:ソケット通信START･SEND･切断
        /// <summary><para>受信待ち状態の開始</para></summary>
        protected void StartClientAsync(string _ipAddress, int _portNo)
        {
            try
            {
                // _isCallBack stays true from here until _ConnectCallback finishes. A second call
                // made while a connect is pending does nothing except log.
                if (!_isCallBack)
                {
                    _isCallBack = true;
                    mySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    // Dns.GetHostAddresses accepts either an address string or a host name, and
                    // only the first address returned is tried. An empty result throws and lands
                    // in the catch.
                    IPEndPoint _ep = new IPEndPoint(Dns.GetHostAddresses(_ipAddress)[0], _portNo);
                    mySocket.BeginConnect(_ep, _ConnectCallback, mySocket);
                }
                //デバッグ情報書き込み
                _SLC.DebugFormat(12104012, _ipAddress);
            }
            catch (Exception excp)
            {
                // A failure before the connect starts closes any socket already created and clears
                // _isCallBack so the caller may try again. Connect is not raised in this case.
                _SLC.Error(12103014, excp);
                _Close();
                _isCallBack = false;
            }
        }

        /// <summary><para>クライアントを試しに接続してみる</para></summary>
        protected bool StartClientSync(string _ipAddress, int _portNo)
        {
            try
            {
                // The TcpClient constructor connects synchronously, so true means the server
                // accepted a connection. That connection is closed at once and no events are
                // raised.
                TcpClient _tcpCli = new TcpClient(_ipAddress, _portNo);
                _tcpCli.Close();
                _tcpCli.Dispose();
                return true;
            }
            catch (Exception excp)
            {
                _SLC.Error(12103014, excp);
                return false;
            }
        }

        /// <summary><para>オブジェクトを破棄</para></summary>
        protected virtual void Dispose()
        {
            // Dispose goes through _Close, so Disconnect fires if a socket was still open.
            _SLC.Debug(12104022);
            _Close();
        }

        /// <summary><para>サーバーに送信</para></summary>
        protected bool SendData(byte[] _sendBuf)
        {
            try
            {
                if (mySocket != null)
                {
                    // The lock keeps this Send from running while the receive callback is ending a
                    // receive or closing the socket.
                    lock (syncLock)
                    {
                        mySocket.Send(_sendBuf);
                    }
                }
                _DebuPrint(_sendBuf, 2);
            }
            catch (Exception excp)
            {
                //送信エラー
                _SLC.Error(12101024, excp);
            }
            // The result is true even when Send threw or mySocket was null; such failures appear
            // only in the log.
            return true;
        }

        #endregion
        #region MethodGroup02:コールバックメソッド
        /// <summary>
        /// クライアント開始時のコールバックメソッド
        /// </summary>
        private void _ConnectCallback(IAsyncResult ar)
        {
            //接続結果
            int _rnkind = 0;
            try
            {
                Socket _soc = (Socket)ar.AsyncState;
                // EndConnect throws if the connection failed, which skips the receive start and
                // leaves _rnkind at 0.
                _soc.EndConnect(ar);
                _buffer = new byte[MAX_READ_BUFFER];
                // The receive loop is already running by the time Connect handlers run.
                mySocket.BeginReceive(_buffer, 0, _buffer.Length,
                    SocketFlags.None, _ReceiveDataCallback, _buffer);
                _rnkind = 1;    //正常
            }
            catch (Exception excp)
            {
                _SLC.Error(12103014, excp);
                if (mySocket != null)
                {
                    mySocket.Close();
                    mySocket = null;
                }
            }
            finally
            {
                // Connect is always raised, with Number 1 on success and 0 on failure, so subscribers
                // must check Number.
                _args.Number = _rnkind;
                if (Connect != null)
                {
                    Connect(this, _args);
                }
                // _isCallBack is cleared only after the handlers have run, so a StartClientAsync
                // call made from inside a Connect handler is skipped.
                _isCallBack = false;
            }
        }

        /// <summary>
        /// データ受信時のコールバックメソッド
        /// </summary>
        private void _ReceiveDataCallback(IAsyncResult ar)
        {
            int _readSiz = -1;

            lock (syncLock)
            {
                // mySocket is null once _Close has run, which ends the receive loop without
                // calling EndReceive.
                if (mySocket == null)
                {
                    return;
                }
                try
                {
                    _readSiz = mySocket.EndReceive(ar);
                }
                catch
                {
                    _SLC.Debug(12104032);
                    _Close();
                    return;
                }
            }
            // A zero-byte receive means the server closed the connection. It is handled like an
            // error and raises Disconnect through _Close.
            if (_readSiz <= 0)
            {
                _SLC.Debug(12104032);
                _Close();
                return;
            }
            try
            {
                _buffer = ((byte[])(ar.AsyncState));
                _readData = new byte[_readSiz];
                // Only the _readSiz bytes actually received are copied into ReadData.
                Array.Copy(_buffer, _readData, _readSiz);

                if (DataReceived != null)
                {
                    // Handlers run on the callback thread before the next receive starts, so
                    // ReadData is not replaced while they run.
                    DataReceived(this, EventArgs.Empty);
                }
                // The debug line shows the whole receive buffer, not just the _readSiz bytes
                // copied to ReadData.
                _DebuPrint(_buffer, 1);
            }
            catch (Exception excp)
            {
                //受信エラー
                _SLC.Error(12103034, excp);
            }
            lock (syncLock)
            {
                // Checked again under the lock because the socket may have been closed while
                // DataReceived ran.
                if (mySocket != null)
                {
                    _buffer = new byte[MAX_READ_BUFFER];
                    try
                    {
                        mySocket.BeginReceive(_buffer, 0, _buffer.Length,
                                                     SocketFlags.None, _ReceiveDataCallback, _buffer);
                    }
                    catch (Exception excp)
                    {
                        _SLC.Error(12103034, excp);
                    }
                }
            }
        }
        #endregion
        #region MethodGroup03:ソケット通信切断要求
        /// <summary>ソケット通信切断要求</summary>
        private void _Close()
        {
            if (mySocket != null)
            {
                // Shutdown is called only on a connected socket; otherwise only Close is used.
                if (mySocket.Connected)
                {
                    mySocket.Shutdown(SocketShutdown.Both);
                }
                mySocket.Close();
                mySocket = null;
                // Disconnect is raised only when a socket existed, so repeated calls raise it at
                // most once per connection.
                if (Disconnect != null)
                {
                    Disconnect(this, EventArgs.Empty);
                }
            }
        }
        #endregion
        #region MethodGroup99:
        /// <summary>
        /// デバッグプリント出力
        /// </summary>
        private void _DebuPrint(byte[] _sendBuf, int _sw)
        {
            //デバッグ情報
            String _dbgdata;
            // In this class, receives are logged with _sw 1 as SRV->CLT and sends with 2 as
            // CLT->SRV.
            if (_sw == 1)
            {
                _dbgdata = "SRV->CLT:";
            }
            else
            {
                _dbgdata = "CLT->SRV:";
            }
            int _index = -1;
            foreach (byte _b in _sendBuf)
            {
                if (++_index < _sendBuf.Length)
                {
                    _dbgdata += "," + Convert.ToString(_b, 16);
                }
            }
            //デバッグ情報書き込み
            _SLC.DebugFormat(12101991, _dbgdata);
        }
        #endregion
    }
    #endregion
}
