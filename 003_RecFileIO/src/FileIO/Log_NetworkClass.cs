using System;
using System.Collections.Generic;
using RecCore.Global;
using RecCore.FileIO;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// 非エラーシステムログ管理系（ネットワーク）
    /// </summary>
    public class Log_NetworkClass : Log_CommonLogicClass
    {
        /// <summary> 送信 </summary>
        public const int SEND = 400;
        /// <summary> 受信 </summary>
        public const int RECEIVE = 401;
        /// <summary> 処理 </summary>
        public const int PROCESS = 402;

        /// <summary>
        /// Network logs go to \log\network, with files prefixed "network_".
        /// </summary>
        protected Dictionary<string, DateTime> _ErrLogKindDic = new Dictionary<string, DateTime>();

        public Log_NetworkClass() : base()
        {
            this._baseLogDirectory =  @"\log\network";
            this._directoryHead = "network_";

        }

        /// <summary>
        /// ネットワークフォルダにログを作成する。
        /// </summary>
        /// <param name="kindCd"></param>
        /// <param name="bodyOrFileName"></param>
        public virtual void WriteNetWorkLog(int kindCd, string bodyOrFileName)
        {
            List<string> tmpList = GetKindCdStrList(kindCd);
            tmpList.Add(bodyOrFileName);
            WriteLogData(MakeBody(tmpList));
        }

        /// <summary>
        /// string型に変換
        /// </summary>
        /// <param name="kindCd">種別コード</param>
        /// <returns>string型種別</returns>
        protected virtual List<string> GetKindCdStrList(int kindCd)
        {
            List<string> tmpList = new List<string>();
            // Codes other than 400 to 402 add no label, so only the body text is written.
            switch (kindCd)
            {
                case SEND:
                    tmpList.Add("送信");
                    break;
                case RECEIVE:
                    tmpList.Add("受信");
                    break;
                case PROCESS:
                    tmpList.Add("処理");
                    break;
            }

            return tmpList;
        }

    }
}
