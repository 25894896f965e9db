/*
 * Converts DateTime values to DateTimeOffset for storage, and turns offsets back into an hour
 * code. The MIN_DATE and MAX_DATE sentinels get a zero offset through the int overload, which the
 * other two overloads delegate to for them. Hour codes 0 to 11 mean +0 to +11 hours, and 12 to 23
 * mean −12 to −1. ConvertDateTimeOffset(DateTime,int) decodes that code, and GetOffsetTimespan
 * encodes it.
 */
using System;
using VeltaRel.Global;

namespace TDUtil.Common
{
    /// <summary>
    /// DateTimeOffsetオブジェクトをDB格納用に変換する
    /// </summary>
    public class ConvertDateTimeOffsetUtil
    {
        #region パブリックメソッド

        /// <summary>
        /// 引数.localTimeがStubLocalTime範囲外!!ならそのままの値が返却される
        /// ※__offset_Of_utcは変換しない↓
        /// </summary>
        /// <param name="localTime"></param>
        /// <returns></returns>
        public static DateTimeOffset ConvertDateTimeOffset(DateTime localTime)
        {
            //MIN_DATEならMIN_DATE(0:00 +00:00固定)にして終了↓
            if (localTime == TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                return ConvertDateTimeOffset(TDUtilGlobalConstClass.CommonSection.MIN_DATE, 0);

            //MAX_DATEならMAX_DATE(0:00 +00:00固定)にして終了↓
            if (localTime == TDUtilGlobalConstClass.CommonSection.MAX_DATE)
                return ConvertDateTimeOffset(TDUtilGlobalConstClass.CommonSection.MAX_DATE, 0);

            // The DateTimeOffset constructor derives the offset from localTime.Kind: a Utc kind
            // gives zero, and a Local or Unspecified kind gives the local time zone's offset.
            return new DateTimeOffset(localTime);
        }

        /// <summary>
        /// 引数.localTimeがStubLocalTime範囲外!!ならそのままの値が返却され、.offsetにはUTC時のローカル時刻差が返る
        /// </summary>
        /// <param name="localTime"></param>
        /// <param name="dateTime_utc"></param>
        /// <returns></returns>
        public static DateTimeOffset ConvertDateTimeOffset(DateTime localTime, DateTime dateTime_utc)
        {
            //MIN_DATEならMIN_DATE(0:00 +00:00固定)にして終了↓
            if (localTime == TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                return ConvertDateTimeOffset(TDUtilGlobalConstClass.CommonSection.MIN_DATE, 0);

            //MAX_DATEならMAX_DATE(0:00 +00:00固定)にして終了↓
            if (localTime == TDUtilGlobalConstClass.CommonSection.MAX_DATE)
                return ConvertDateTimeOffset(TDUtilGlobalConstClass.CommonSection.MAX_DATE, 0);

            //ローカル時刻とUTC時刻の差を求める↓
            TimeSpan ts = localTime - dateTime_utc;

            //指定したDateTimeKindの値を持つこのインスタンスと等しい新しいDateTimeインスタンスを返す↓
            DateTime newDateTime = DateTime.SpecifyKind(localTime, DateTimeKind.Unspecified);

            // Example: local 09:00 against UTC 00:00 gives +9 hours. Setting the kind to
            // Unspecified avoids the exception the constructor throws when a Local or Utc kind
            // disagrees with the offset. The offset itself must still be whole minutes within ±14
            // hours.
            return new DateTimeOffset(newDateTime, ts);
        }

        /// <summary>
        /// .guiOffset（ユーザーがGUIで指定したタイムゾーン（UTCからの時差））を指定して
        /// DateTimeOffsetを生成する！
        /// 
        /// もし引数.localTimeがStubLocalTime範囲外!!の場合は引数.localTimeそのままの値が返却される
        /// 　⇒offsetは0固定で指定される
        /// </summary>
        /// <param name="localTime"></param>
        /// <param name="offsetTimeSpan"></param>
        /// <returns></returns>
        public static DateTimeOffset ConvertDateTimeOffset(DateTime localTime, int offsetTimeSpan)
        {
            //今回のreturn.offsetの値↓
            int newOffsetTimeSpan = offsetTimeSpan;

            //MIN_DATEかMAX_DATEならタイムゾーン情報を削り落とす↓
            if (localTime == TDUtilGlobalConstClass.CommonSection.MIN_DATE ||
                localTime == TDUtilGlobalConstClass.CommonSection.MAX_DATE)
            {
                // The sentinel dates take the 0 branch below, giving a +00:00 offset.
                newOffsetTimeSpan = 0;
            }


            //マイナス0 ~ マイナス12の場合はそのまま合算できない↓
            //　⇒0 　~ +12⇒ +12
            if (newOffsetTimeSpan >= 12 && newOffsetTimeSpan <= 24)
                newOffsetTimeSpan -= 24;

            //マイナス13以下ならタイムゾーンを表示しないように0固定にする↓
            //プラス13以上も同じく0固定にする↓
            else if (newOffsetTimeSpan < 0 || newOffsetTimeSpan > 24)
                newOffsetTimeSpan = 0;

            // Examples: code 9 becomes +9h, code 15 becomes −9h, 24 becomes 0, and −3 or 30 fall
            // to 0.
            TimeSpan ts = new TimeSpan(newOffsetTimeSpan, 0, 0);

            //指定したDateTimeKindの値を持つこのインスタンスと等しい新しいDateTimeインスタンスを返す↓
            DateTime newDateTime = DateTime.SpecifyKind(localTime, DateTimeKind.Unspecified);

            return new DateTimeOffset(newDateTime, ts);
        }

        /// <summary>
        /// DateTimeOffsetオブジェクトから.Offsetを取り出し、
        /// 呼出し元が扱いやすい時差値に変換して返す
        /// 
        /// MAX日/MIN日なら0 すなわち、UTCからのオフセットを必ず−12~+12に収める
        /// </summary>
        /// <param name="offsetVal"></param>
        /// <returns></returns>
        public static int GetOffsetTimespan(DateTimeOffset offsetVal)
        {
            // Offset.Hours drops minutes, so +5:30 yields 5.
            int outOffsetTimeSpan = 0;

            outOffsetTimeSpan = offsetVal.Offset.Hours;

            //マイナス0~マイナス12は0~12に変換する↓
            if (outOffsetTimeSpan < 0 && outOffsetTimeSpan >= -12)
                outOffsetTimeSpan = 24 + outOffsetTimeSpan;

            //12以上か、−13以下の設定値は-1を返す↓
            else if (11 < outOffsetTimeSpan || outOffsetTimeSpan < -12)
                outOffsetTimeSpan = -1;

            // Examples: −9h gives 15, −12h gives 12, +9h gives 9, and +12h or −13h gives −1.
            return outOffsetTimeSpan;
        }

        #endregion
    }
}
