/*
 * Lists the log numbers of the blood pressure write converter as int constants, grouped by log
 * level.
 */
namespace RecDB.DB
{
    /// <summary>
    /// システムログのメッセージ番号定義(血圧測定Writeコンバータ)
    /// </summary>
    public static class SystemLogClass_Base
    {
        /// <summary>WARNログ番号</summary>
        public static class WARN_MODE
        {
            /// <summary>
            /// WARN numbers end in 3 and DEBUG numbers end in 1, the last digit being the level.
            /// </summary>
            public const int ID_72612033 = 72612033, ID_72614063 = 72614063, ID_72616093 = 72616093;
        }

        /// <summary>DEBUGログ番号</summary>
        public static class DEBUG_MODE
        {
            public const int ID_72612011 = 72612011, ID_72612021 = 72612021, ID_72614041 = 72614041,
                ID_72614051 = 72614051, ID_72116071 = 72116071, ID_72616081 = 72616081;
        }
    }
}
