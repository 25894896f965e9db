using System;

namespace VeltaRel.Global
{
    /// <summary>
    /// メッセージ定義（テキスト、レベル、ログ出力可否）
    /// </summary>
    [Serializable]
    public class MsgRecordObject
    {
        /// <summary>メッセージテキスト（書式文字列）</summary>
        public string msg = string.Empty;
        /// <summary>メッセージレベル</summary>
        public int lv;
        /// <summary>ログ出力する（True:する / False:しない）</summary>
        public bool isLog = true;
    }
}
