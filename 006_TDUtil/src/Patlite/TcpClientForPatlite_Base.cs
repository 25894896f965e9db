/*
 * Opens a new TCP connection for each send, writes one command frame and reads back a short reply,
 * and can arm a timer that later sends the off frame by itself. DoSend connects to HostName and
 * Port, writes the bytes, starts or stops the timer, and then calls GetResponse, which reads until
 * three bytes have arrived or the peer closes. HostName and Port must be set before DoSend is
 * called. When the timer fires, Timers_Elapsed sends the off frame with the timer disabled, and if
 * the last timed DoSend captured a SynchronizationContext it posts PatliteStop to that context's
 * thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using VeltaRel.FileIO;

namespace TDUtil.Patlite
{
    /// <summary>
    /// パトライトが要求するプロトコルに適した
    /// クライアントソケットオブジェクトを扱うクラスです。
    /// </summary>
    public class TcpClientForPatlite_Base
    {
        /// <summary>
        /// Each instance has one timer, so only one automatic off can be pending at a time.
        /// </summary>
        private System.Timers.Timer _timers;        
        /// <summary>
        /// Captured by the last timed DoSend; it is null when that call ran on a thread that has no
        /// context, and then PatliteStop is not raised.
        /// </summary>
        private SynchronizationContext _context;
        /// <summary>
        /// GetResponse waits for this many bytes; 0 or less makes it read until the peer closes the
        /// connection.
        /// </summary>
        protected int _maxResponseBytesSize = 3;
        public string HostName { get; set; }
        public int Port { get; set; }
        
        public TcpClientForPatlite_Base()
        {
            _timers = new System.Timers.Timer();
            // With no synchronizing object set, System.Timers.Timer raises Elapsed on a
            // thread-pool thread.
            _timers.Elapsed += Timers_Elapsed;
        }

        /// <summary>
        /// 消灯が行われた際に発生するイベントです。
        /// </summary>
        public event EventHandler PatliteStop;

        private void Timers_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first makes the timer fire once; the off frame then goes out with
            // timerEnable false, which stops the timer again and leaves the captured context
            // unchanged.
            _timers.Stop();

            // 消灯
            DoSend(Patlite_Base.PHN_OFF, false);

            // 呼び出し元コンポーネントのスレッドに戻ったときにイベントを発生させます。
            if (PatliteStop != null && _context != null)
                 _context.Post(new SendOrPostCallback(
                    status => PatliteStop(this, EventArgs.Empty)), null);
        }

        /// <summary>
        /// 指定したデータを送信します。
        /// </summary>
        /// <param name="data">送信データ</param>
        /// <param name="timerEnable">消灯タイマを使うときはtrue。消灯した後はfalseで
        /// 消灯応答を受け取る用に使用</param>
        /// <param name="interval">消灯する場合は、消灯するまでの時間を設定。falseの時は
        /// ここに設定した時間は無効(ミリ秒)</param>
        /// <param name="recvTime">受信待ち時間(ミリ秒)</param>
        /// <param name="sendTime">送信待ち時間(ミリ秒)</param>
        public byte[] DoSend(byte[] data, bool timerEnable, int interval = 0, int recvTime = 0, int sendTime = 0)
        {
            var clog = new SystemLogClass();

            byte[] bytes = null;

            try
            {
                //サーバーを指定して、TcpClientを作成
                using (TcpClient tcpClient = new TcpClient(HostName, Port))
                {
                    clog.DebugFormat(19101021, 
                        ((System.Net.IPEndPoint)tcpClient.Client.RemoteEndPoint).Address,
                        ((System.Net.IPEndPoint)tcpClient.Client.RemoteEndPoint).Port,
                        ((System.Net.IPEndPoint)tcpClient.Client.LocalEndPoint).Address,
                        ((System.Net.IPEndPoint)tcpClient.Client.LocalEndPoint).Port);
                    
                    // A value of 0 means no limit, so with the default arguments a device that
                    // never replies blocks GetResponse for good.
                    tcpClient.ReceiveTimeout = recvTime;
                    tcpClient.SendTimeout = sendTime;

                    // サーバーにデータを送る
                    using (NetworkStream ns = tcpClient.GetStream())
                    {
                        // The frame is written before the timer is armed, so a failed write goes
                        // to the catch, and the catch stops the timer.
                        ns.Write(data, 0, data.Length);

                        if (timerEnable)
                        {
                            // interval is in milliseconds, and System.Timers.Timer throws for 0 or
                            // less; that exception lands in this method's catch after the frame
                            // has already been sent.
                            _timers.Interval = interval;
                            _timers.Start();

                            // SynchronizationContextは呼び出し元のコンポーネントが
                            // 格納されているスレッドを識別するために使用しています。
                            // タイマはスレッドセーフではないので、戻るときに環境設定をして
                            // イベントを発生させたい場合があるためです。
                            _context = SynchronizationContext.Current;
                        }
                        else
                            _timers.Stop();
                        
                        // A read error inside GetResponse comes back as null and is returned
                        // unchanged.
                        bytes = GetResponse(ns);
                    }
                }
                clog.Debug(19101031);
            }
            catch (Exception ex)
            {
                clog.ErrorFormat(19101054, 
                    Environment.NewLine + ex.ToString());
                // Stops the timer whether this call or an earlier one armed it, so a failed send
                // also cancels a pending automatic off.
                _timers.Stop();
            }

            // Null when connecting, writing or reading failed; otherwise the bytes that were read,
            // which may be fewer than three if the peer closed early.
            return bytes;
        }

        private byte[] GetResponse(NetworkStream stream)
        {
            var clog = new SystemLogClass();
            byte[] bytes = null;
            try
            {
                // メモリストリーム作成
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buffer = new byte[256];
                    int bufSize = 0;
                    do
                    {
                        // Each Read returns whatever has arrived, up to 256 bytes; a return of 0
                        // means the peer closed, and the loop ends with what it has gathered.
                        bufSize = stream.Read(buffer, 0, buffer.Length);
                        if (bufSize == 0)
                        {
                            clog.Info(19101031);
                            break;
                        }
                        // With the default limit of 3, a reply that arrives as 2 bytes and then 1
                        // byte takes two reads and stops at 3; a single 5-byte read keeps all 5,
                        // because the length is checked only after writing.
                        ms.Write(buffer, 0, bufSize);
                    } while (_maxResponseBytesSize <= 0 ||
                             ms.Length < _maxResponseBytesSize);

                    // Only reached after the loop ends, so an exception during a read yields null,
                    // not partial data.
                    bytes = ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                clog.ErrorFormat(19101044, ex.ToString());
            }
            return bytes;
        }
    }
}
