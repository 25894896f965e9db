/*
 * Converts half-width katakana in a string to full-width and leaves every other character as it
 * is.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace TDUtil.Global
{
    /// <summary>
    /// 日本語のかな変換
    /// </summary>
    public static class JapaneseKanaxs
    {
        /// <summary>
        /// 半角カナ（濁点・半濁点を含む）を全角カナにする。それ以外の文字はそのまま。
        /// </summary>
        public static string ToZenkakuKana(string s)
        {
            // Null and empty input are returned unchanged.
            if (string.IsNullOrEmpty(s)) return s;
            // Each run of characters from U+FF61 to U+FF9F is NFKC-normalised, which joins a
            // half-width kana with a following voiced mark, so ｶ followed by ﾞ becomes ガ;
            // characters outside that range never pass through Normalize.
            return Regex.Replace(s, "[\uFF61-\uFF9F]+", m => m.Value.Normalize(NormalizationForm.FormKC));
        }
    }
}
