/*
 * Defines a flags enum for which result tables temperature rows are tied to. TYING_ALC is 1 and
 * TYING_BLD is 2, so ALL combines both bits and equals 3.
 */
namespace RecDB.Common
{
    public class DBConst
    {
        /// <summary>温度テーブルの紐付けフィルタ</summary>
        public enum TemperatureDBTyingFilter
        {
            /// <summary>無効</summary>
            NONE = 0,

            /// <summary>アルコールチェッカー結果紐付け</summary>
            TYING_ALC = 1,

            /// <summary>飲酒検知結果紐付け</summary>
            TYING_BLD = 2,

            /// <summary>アルコールチェッカー結果、飲酒検知結果両方紐付け</summary>
            ALL = TYING_ALC | TYING_BLD
        }
    }
}
