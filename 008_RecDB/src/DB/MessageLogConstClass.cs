/*
 * Builds system log numbers by adding a function base, a kind and an optional error code, each
 * wrapped in LogCode.
 */
namespace RecDB.DB
{
    /// <summary>
    /// システムログのメッセージ番号を機能+種別(+エラーコード)で組み立てる。
    /// 例: ConvertUpdateSQL | Start = 72114041 (ConvertAlcMeasureWrite_T_UDC の数値と同じ)
    /// </summary>
    public static class MessageLogConstClass
    {
        /// <summary>ログ番号の部品。| で足し合わせる</summary>
        public struct LogCode
        {
            /// <summary>
            /// A default LogCode holds 0, which adds nothing when combined.
            /// </summary>
            public readonly int Value;
            public LogCode(int value) { Value = value; }
            /// <summary>
            /// The | operator adds the values instead of doing a bitwise OR: ConvertUpdateSQL |
            /// Start gives 72114030 + 11 = 72114041, and ConvertDeleteSQL | Error gives 72116060 +
            /// 33 = 72116093.
            /// </summary>
            public static LogCode operator |(LogCode a, LogCode b) { return new LogCode(a.Value + b.Value); }
            /// <summary>
            /// The conversion is explicit, so a LogCode needs a cast such as (int)code before it
            /// can be used as an int.
            /// </summary>
            public static explicit operator int(LogCode c) { return c.Value; }
        }

        /// <summary>機能(アルコール測定Writeコンバータ)</summary>
        public static class Fnc
        {
            public static readonly LogCode ConvertInsertSQL = new LogCode(72112000);
            public static readonly LogCode ConvertUpdateSQL = new LogCode(72114030);
            public static readonly LogCode ConvertDeleteSQL = new LogCode(72116060);
        }

        /// <summary>種別(末尾1桁がログレベル)</summary>
        public static class Type
        {
            public static readonly LogCode Start = new LogCode(11);
            public static readonly LogCode Finish = new LogCode(21);
            public static readonly LogCode Error = new LogCode(33);
        }
    }

    /// <summary>DB系エラーコード</summary>
    public static class MessgeLogErrorCodeClass_DB
    {
        /// <summary>
        /// DataChacheEmpty is 0, so adding it with | leaves the number unchanged: ConvertInsertSQL
        /// | Start | DataChacheEmpty is 72112011.
        /// </summary>
        public static class Code
        {
            /// <summary>データ0件</summary>
            public static readonly MessageLogConstClass.LogCode DataChacheEmpty = new MessageLogConstClass.LogCode(0);
        }
    }
}
