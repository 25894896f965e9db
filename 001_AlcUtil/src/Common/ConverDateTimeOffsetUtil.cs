/*
 * Builds DateTimeOffset values from local times and maps an offset to and from an hour code in
 * which 0 to 11 mean positive hours and 12 to 24 mean that number minus 24.
 */
using System;
using System.Windows.Forms;
using AlcUtil.PurposeLogic;
using AlcUtil.FormControl;

namespace AlcUtil.Common {
    public class ConverDateTimeOffsetUtil {
        public static DateTimeOffset ConvertDateTimeOffset(System.DateTime localTime) {
            // Uses the machine's current offset, not the one in force on localTime's date.
            DateTimeOffset distinationTime = new DateTimeOffset(localTime, DateTimeOffset.Now.Offset);
            return distinationTime;
        }
        public static DateTimeOffset ConvertDateTimeOffset(System.DateTime localTime, System.DateTime dateTime_utc) {
            // The offset is the local time minus the UTC time, so the two values must describe the
            // same instant.
            TimeSpan timeOffset = localTime - dateTime_utc;
            // Clearing the Kind lets the constructor take any offset, where a Local or Utc kind
            // would have to agree with it.
            System.DateTime LocalDateTime = DateTime.SpecifyKind(localTime, System.DateTimeKind.Unspecified);
            return new DateTimeOffset(LocalDateTime, timeOffset);
        }

        public static DateTimeOffset ConvertDateTimeOffset(System.DateTime localTime, int offsetTimeSpan) {
            // Example: 15 gives -9 hours and 24 gives 0, while values below 0 or above 24 fall
            // back to 0.
            if (offsetTimeSpan >= 12 && offsetTimeSpan <= 24) {
                offsetTimeSpan = offsetTimeSpan - 24;
            } else if (offsetTimeSpan < 0 || offsetTimeSpan > 24) {
                offsetTimeSpan = 0;
            }
            var offsetVal = new System.TimeSpan(offsetTimeSpan, 0, 0);
            System.DateTime LocalDateTime = DateTime.SpecifyKind(localTime, System.DateTimeKind.Unspecified);
            return new DateTimeOffset(LocalDateTime, offsetVal);
        }

        public static int GetOffsetTimespan(DateTimeOffset offsetVal) {
            int hh = 0;
            // Only whole hours are kept, so +5:30 yields 5. An offset of -9 yields 15, which the
            // decoding above turns back into -9, and hours above 11 yield 0.
            hh = offsetVal.Offset.Hours;
            if (hh < 0 && hh >= -12) {
                hh = 24 + hh; //マイナスだったら 24を足して返却
            } else if (hh > 11 || hh < -12) {
                hh = 0;
            }
            return hh;
        }
    }

}
