using System;
using Dart.Mail;

namespace TDUtil.Object
{
    /// <summary>
    /// 受信メールフォルダから、完全なメール情報を取得するためのクラス
    /// uidとMailMessageをひもつける
    /// </summary>
    public class RecvMailMessageObject
    {
        /// <summary>
        /// uid
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// メッセージ情報
        /// </summary>
        public MailMessage mailMessage { get; set; }
    }
}
