/*
 * Flag enum for attendance and leaving filters. NONE is bit 1, ATTENDANCE 2 and LEAVING 4, so
 * USE_KUBUN is 6, USE_ATTENDANCE_MOBILE 3 and ALL 7.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace RecDB.Object
{
    public enum FilterKubun
    {
        /// <summary>Filter無効</summary>
        NONE = 0x0001 << 0,
        /// <summary>出勤フィルターKubun</summary>
        ATTENDANCE = 0x0001 << 1,
        /// <summary>退勤フィルターKubun</summary>
        LEAVING = 0x0001 << 2,
        /// <summary>KubunをUseしているかどうかのWhere句</summary>
        USE_KUBUN = ATTENDANCE | LEAVING,
        USE_ATTENDANCE_MOBILE = NONE | ATTENDANCE,
        ALL = NONE | ATTENDANCE | LEAVING
    }
}
