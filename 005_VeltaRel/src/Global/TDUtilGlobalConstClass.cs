/*
 * Shared constants: the earliest and latest dates the system uses and its standard date-time
 * format string. The two date bounds are static fields rather than constants, so any code can
 * reassign them.
 */
using System;

namespace VeltaRel.Global
{
    public class TDUtilGlobalConstClass
    {
        public TDUtilGlobalConstClass()
        {
        }

        /// <summary>
        /// 共通
        /// </summary>
        public class CommonSection
        {
            /// <summary>
            /// システムの最小日付
            /// </summary>
            public static DateTime MIN_DATE = new DateTime(1901, 01, 01);

            /// <summary>
            /// システムの最大日付
            /// </summary>
            public static DateTime MAX_DATE = new DateTime(9999, 12, 31, 23, 59, 59);

            /// <summary>日付文字列の標準形式</summary>
            public const string DATETIME_STANDARD = "yyyy/MM/dd HH:mm:ss";
        }
    }
}
