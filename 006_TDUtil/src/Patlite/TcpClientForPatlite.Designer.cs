using System.Net.Sockets;
using System.Timers;
using VeltaRel.FileIO;

namespace TDUtil.Patlite
{
    /// <summary>
    /// パトライトが要求するプロトコルに適した
    /// クライアントソケットオブジェクトを扱うクラスです。
    /// </summary>
    public class TcpClientForPatlite : TcpClientForPatlite_Base
    {
        public TcpClientForPatlite()
        {
        }
    }
}
