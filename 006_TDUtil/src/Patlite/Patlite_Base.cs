/*
 * Sends one light command to a device at a given host and port and turns the reply into a status
 * code. SendPHN builds a two-byte write frame, passes it to one shared TcpClientForPatlite, and
 * compares the reply with the three-byte ACK or NAK frames. The client is created on the first
 * call and kept in a static field, so every call and its automatic-off timer share one instance
 * whose HostName and Port are overwritten each time. When that client's timer switches the light
 * off, its PatliteStop is raised again as the static PatliteStop with a null sender.
 */
using System;
using System.Linq;
using VeltaRel.FileIO;

namespace TDUtil.Patlite
{
    /// <summary>
    /// パトライトクラスです。
    /// </summary>
    public class Patlite_Base
    {
        /// <summary>
        /// A command starts with R or W; replies are three ASCII bytes, ACK for success or NCK for
        /// refusal.
        /// </summary>
        public static readonly byte PHN_READ = (byte)'R';
        public static readonly byte PHN_WRITE = (byte)'W';
        public static readonly byte PhnAckByteA = (byte)'A';
        public static readonly byte PhnAckByteC = (byte)'C';
        public static readonly byte PhnAckByteK = (byte)'K';
        public static readonly byte PhnNakByteN = (byte)'N';
        /// <summary>
        /// SendPHN returns -1 for a port outside this range before any connection is made.
        /// </summary>
        public static readonly int PORT_MIN = 10000;
        public static readonly int PORT_MAX = 65565;

        public static readonly byte[] AckResponse = new byte[] { PhnAckByteA, PhnAckByteC, PhnAckByteK };
        public static readonly byte[] NakResponse = new byte[] { PhnNakByteN, PhnAckByteC, PhnAckByteK };
        /// <summary>
        /// The off command is W followed by a zero data byte; SendPHN sends it when operationData
        /// is 0, and the client's timer sends it when the timer expires.
        /// </summary>
        public static readonly byte[] PHN_OFF = new byte[] { PHN_WRITE, 0x00 };

        // クライアントを格納しておくオブジェクト
        public static TcpClientForPatlite client;

        /// <summary>
        /// 自分で消灯する前にPCなどの操作でパトライトが消灯した際に
        /// 発生するイベントです。
        /// </summary>
        public static event EventHandler PatliteStop;
        /// <summary>
        /// 獲得したインスタンスで発生したイベントをハンドリングするための関数です。
        /// </summary>
        private static void Client_PatliteStop(object sender, EventArgs e)
        {
            // Handlers receive no sender, so they cannot tell from the arguments which host went
            // off.
            if (PatliteStop != null) PatliteStop(null,EventArgs.Empty);
        }


        /// <summary>
        /// パトライトの点灯または消灯、消灯については自動での消灯はありません。
        /// </summary>
        /// <param name="operationData">点灯データ</param>
        /// <param name="rumblingTime">パトライトブザーを鳴らす時間(0:鳴らさない)</param>
        /// <returns>0:成功　-1:失敗(引数エラー) -2:失敗</returns>
        public static int SendPHN(string hostname, int port, byte operationData, 
            int rumblingTime)
        {
            var clog = new SystemLogClass();

            // A blank host or a port such as 9999 returns -1 here, leaving the shared client
            // unchanged.
            if (string.IsNullOrWhiteSpace(hostname) || 
                port < PORT_MIN || PORT_MAX < port)
                return -1;

            // -2 is the default, so a NAK, a null reply, an unexpected reply such as four bytes,
            // or an exception all end as -2.
            int rc = -2; //失敗

            try
            {
                // イベント関連でメソッド単位で変数設定をしたかったので、これでインスタンスを作成、共有するようにしました。
                if (client == null)
                {
                    // The handler is attached only when the client is created, so repeated calls
                    // don't subscribe it twice.
                    client = new TcpClientForPatlite();
                    client.PatliteStop += new EventHandler(Client_PatliteStop);
                }

                // These overwrite the shared target, and the off frame sent later by the timer
                // goes to whatever HostName and Port the client holds at that moment.
                client.HostName = hostname;
                // A nonzero rumblingTime arms the timer with that many milliseconds, so 3000 sends
                // the off frame about three seconds later; 0 leaves the light on until another
                // call sends 0.
                client.Port = port;

                // PHNを送る
                byte[] resultData = client.DoSend(
                    operationData == 0 ? PHN_OFF : new byte[] { PHN_WRITE, operationData },
                    rumblingTime == 0 ? false : true, rumblingTime);

                // 帰ってきた値で返事が変わる。
                if (resultData != null &&
                    Enumerable.SequenceEqual(resultData, AckResponse))
                {
                    rc = 0;
                }
                else if (resultData == null ||
                    Enumerable.SequenceEqual(resultData, NakResponse))
                {
                    rc = -2;
                }
            }
            catch(Exception ex)
            {
                // DoSend and GetResponse catch their own errors and return null; this catch
                // handles anything thrown outside them, and rc stays -2.
                clog.ErrorFormat(19101054, ex.ToString());
            }

            return rc;
        }
    }
}
