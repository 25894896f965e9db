/*
 * Carries one message for monitor display: code, level, text and option values.
 */
using System;

namespace VeltaRel.Global
{
    /// <summary>
    /// モニター表示用メッセージ
    /// </summary>
    [Serializable]
    public class MsgMonitorObject
    {
        public int cd;
        public int lv;
        public string msg = string.Empty;
        public int option_cd;
        /// <summary>
        /// option_str starts null, unlike msg, which starts empty.
        /// </summary>
        public string option_str;
    }
}
