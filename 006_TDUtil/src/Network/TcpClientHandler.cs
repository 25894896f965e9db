/*
 * Serves one accepted TCP client on the server side. The server sets socketForClient, ipAddress
 * and portNumber, calls Start to wrap the socket in a NetworkStream, subscribes to ReadComplete
 * and DeleteClient, and then calls StartRead. Reads run as a chain of asynchronous 128-byte
 * BeginRead calls: each completion copies the received bytes into _bufferList and starts the next
 * read. ReadComplete fires when the stream has no more buffered data, and ReadData hands the
 * gathered chunks over. A zero-byte read means the client closed, which raises DeleteClient and
 * closes the stream and socket.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using VeltaRel.FileIO;

namespace TDUtil.Network
{
    /// <summary>
    /// サーバー機器に接続をどんどんしてくる、クライアント機器のハンドル用
    /// サーバー機器は、ハンドル用クラスを複数保持し、サーバー機器と、クライアント機器の通信は、そのハンドル用クラスを介して行う
    /// サーバー機器へ接続してくるクライアントのにハンドルを作成し待ち受ける
    /// サーバー機器は、接続してくるクライアントごとに、専用通信用クラスにソケット情報を渡して通信する
    /// </summary>
    [Serializable]
    public class TcpClientHandler
    {
        #region Class変数･Delegate･定数･イベント処理
        /// <summary>クライアント通信用ログ</summary>
        private SystemLogClass _SLC = new SystemLogClass();

        /// <summary>クライアントからの読み取りリクエストの最大BUFFERバイト数</summary>
        const int MAX_READ_BUFFER = 128;

        /// <summary>
        /// 受信完了イベント処理用のデリゲート
        /// 受信用の非同期処理で行う
        /// </summary>
        public event EventHandler ReadComplete;

        /// <summary>
        /// クライアントからの切断により、データが入ってこなくなり、コネクションが壊れた時
        /// シバターにより、コネクションが復旧せず、接続できない状態にならないように
        /// サーバー側のクライアントハンドルから自らを削除するために使用するデリゲート
        /// 受信用の非同期処理で行う
        /// </summary>
        public event EventHandler DeleteClient;
        #endregion

        #region プロパティ変数
        /// <summary>サーバーから見たクライアントのIPアドレス情報</summary>
        public IPAddress ipAddress { get; set; }
        /// <summary>サーバーから見たクライアントのポート情報</summary>
        public Int32 portNumber { get; set; }
        /// <summary>サーバーから見たクライアント接続のソケット情報</summary>
        public Socket socketForClient { get; set; }
        #endregion

        #region Class変数(ソケット通信)
        /// <summary>
        /// 受信用バッファリスト
        /// </summary>
        private List<Byte[]> _bufferList = new List<byte[]>();
        /// <summary>
        /// 受信用バッファリスト
        /// </summary>
        public List<Byte[]> ReadData
        {
            get
            {
                // The chunks are copied and the list is then emptied, so each read of ReadData
                // returns only chunks received since the previous read. Reading it twice in a row
                // gives an empty list the second time.
                List<Byte[]> _lstBf = new List<byte[]>(_bufferList);
                _bufferList.Clear();
                return _lstBf;
            }
        }

        /// <summary>
        /// 受け取りリクエスト用のバッファ
        /// </summary>
        byte[] _buffer;

        /// <summary>
        /// ソケット用変数
        /// </summary>
        Socket _socket;

        /// <summary>
        /// ネットワークストリーム
        /// </summary>
        NetworkStream _networkStream;

        /// <summary>
        /// 受信コールバック用のAsyncCallback型の変数
        /// </summary>
        AsyncCallback _callbackRead;

        /// <summary>
        /// 送信コールバック用のAsyncCallback型の変数
        /// </summary>
        AsyncCallback _callbackWrite;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタの処理
        /// </summary>
        public TcpClientHandler()
        {
            // Both callbacks are created once here and reused for every BeginRead and BeginWrite.
            _callbackRead = new AsyncCallback(this.OnReadComplete);
            _callbackWrite = new AsyncCallback(this.OnWriteComplete);
        }
        #endregion

        #region メソッド

        #region メソッドグループ(ソケットセットスタート)

        /// <summary>ネットワーク通信の開始</summary>
        public void Start()
        {
            _socket = socketForClient;
            // Start must run after socketForClient is set and before StartRead or SendData, since
            // both of those use _networkStream.
            _networkStream = new NetworkStream(socketForClient);
        }
        #endregion

        #region -通信読み取り･送信処理-

        /// <summary>データの受信を開始する</summary>
        public void StartRead()
        {
            try
            {
                _buffer = new byte[MAX_READ_BUFFER];
                // The buffer array is passed as the state object, so OnReadComplete gets back the
                // same array the read filled.
                _networkStream.BeginRead(_buffer, 0, _buffer.Length, _callbackRead, _buffer);
            }
            catch (Exception excp)
            {
                // A failure to start reading is only logged; DeleteClient is not raised here.
                _SLC.Error(12101014, excp);
            }
        }

        /// <summary>クライアントにデータを送信する</summary>
        public bool SendData(byte[] _buf)
        {
            try
            {
                // BeginWrite returns before the bytes are sent, so true means only that the write
                // was queued. Errors found later are logged in OnWriteComplete and are not
                // reported to the caller.
                _networkStream.BeginWrite(_buf, 0, _buf.Length, _callbackWrite, null);
                _DebuPrint(_buf, 1);
            }
            catch (Exception excp)
            {
                _SLC.Error(12101024, excp);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>ネットワークストリームを閉じる</summary>
        public void CLose()
        {
            _networkStream.Close();
            // The stream is nulled before the socket closes, so a read completing afterwards
            // returns early at the null check in OnReadComplete.
            _networkStream = null;
            _socket.Close();
        }
        #region クローン生成変数
        /// <summary>クローン生成</summary>
        public object Clone()
        {
            TcpClientHandler tch = new TcpClientHandler();
            // The clone shares only the socket reference. It has no stream, no ipAddress or
            // portNumber, and no event subscribers.
            tch._socket = this._socket;
            return (object)tch;
        }
        #endregion
        #endregion

        #region コールバック
        /// <summary>
        /// データ受信完了
        /// </summary>
        private void OnReadComplete(IAsyncResult ar)
        {
            try
            {
                //切断が出来ていないのにアボートする件対応
                if (this._networkStream == null)
                {
                    return;
                }
                // 読み込んだBytesを取得する
                int _nSize = _networkStream.EndRead(ar);
                // Example: a 300-byte message received in one go fills reads of 128, 128 and 44
                // bytes, giving three chunks in _bufferList.
                if (_nSize > 0)
                {
                    _buffer = (byte[])ar.AsyncState; //受信電文
                    byte[] _buf = new byte[_nSize];
                    // Only the _nSize bytes actually received are copied into the chunk.
                    Array.Copy(_buffer, _buf, _nSize); //受信電文
                    
                    _DebuPrint(_buf,2);

                    _bufferList.Add(_buf);

                    // DataAvailable is false when nothing else is waiting in the socket buffer. In
                    // the 300-byte example, ReadComplete fires once, after the 44-byte chunk, not
                    // after each chunk.
                    if (!_networkStream.DataAvailable)
                    {
                        //データ全て受け取った場合は準備完了
                        if (ReadComplete != null) ReadComplete(this, EventArgs.Empty);
                    }

                    _buffer = new byte[MAX_READ_BUFFER];
                    // The next read starts only after the event handlers return, so exactly one
                    // read is outstanding at a time.
                    _networkStream.BeginRead(_buffer, 0, _buffer.Length, _callbackRead, _buffer);
                }
                else
                {
                    //クライアントで切断したときの処理
                    if (DeleteClient != null) DeleteClient(this, EventArgs.Empty);

                    // By this point the server has already been told to drop this handler, and the
                    // stream and socket are closed only afterwards.
                    _networkStream.Close();
                    _socket.Close();
                    //切断が出来ていないのにアボートする件対応
                    _networkStream = null;                    
                    
                    _SLC.Debug("クライアントから切断要求");
                    //切断が出来ていないのにアボートする件対応
                    System.Threading.Thread.Sleep(20);
                    _socket = null;

                }
            }
            catch (Exception excp)
            {
                //受信エラー
                _SLC.Error(12102014, excp);
                // A handler closed here (CLose) has no stream left and is not removed again.
                if (_networkStream != null && _socket != null)
                {
                    if (DeleteClient != null) DeleteClient(this, EventArgs.Empty);
                    CLose();
                    _socket = null;
                }
            }
        }
        /// <summary>
        /// データ送信完了
        /// </summary>
        private void OnWriteComplete(IAsyncResult ar)
        {
            try
            {
                // EndWrite rethrows any failure of the queued write, and that failure is only
                // logged.
                _networkStream.EndWrite(ar);
            }
            catch (Exception excp)
            {
                //送信エラー
                _SLC.Error(12102024, excp);
            }
        }
        #endregion

        #region -通信経過デバッグプリント出力-

        /// <summary>通信経過デバッグプリント出力</summary>
        private void _DebuPrint(byte[] _buf, int _sw)
        {
            //デバッグ情報
            String _dbgdata;
            // _sw 1 marks data sent to the client; any other value marks data received from it.
            if (_sw == 1)   //クライアントへの送信時
            {
                _dbgdata = "SRV->CLT:";
            }
            else        //クライアントからの受信時
            {
                _dbgdata = "CLT->SRV:";
            }
            int _index = -1;
            foreach (byte _b in _buf)
            {
                if (++_index < _buf.Length)
                {
                    // Bytes are written as lowercase hex with no padding, so {0x0A, 0xFF} logged
                    // with _sw 1 reads SRV->CLT:,a,ff.
                    _dbgdata += "," + Convert.ToString(_b, 16);
                }
            }
            //デバッグ情報書き込み
            _SLC.DebugFormat(12101991, _dbgdata);
        }
        #endregion
    }
}
