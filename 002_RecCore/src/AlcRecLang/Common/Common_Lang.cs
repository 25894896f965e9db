namespace AlcRecLang.Common
{
    /// <summary>
    /// 共通文言
    /// </summary>
    public static class Common_Lang
    {
        /// <summary>測定結果 文言</summary>
        public static class SOKUTEI_RESULT
        {
            /// <summary>氏名</summary>
            public const string SHIMEI = "氏名";
        }

        /// <summary>測定者 文言</summary>
        public static class SOKUTEI_MEMBER
        {
            /// <summary>氏名</summary>
            public const string SHIMEI = "氏名";
        }
    }
}
