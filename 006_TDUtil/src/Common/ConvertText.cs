/*
 * String helpers that double every occurrence of a character, halve doubled occurrences, and blank
 * out a fixed set of punctuation characters.
 */
using System;

namespace TDUtil.Common
{
    public static class ConvertText
    {

        /// <summary>
        /// sorceStr文字列中の
        /// addCharの前にaddCharを挿入する（addCharを二重にする）
        /// </summary>
        /// <param name="sorceStr"></param>
        /// <returns></returns>
        public static string AddCharCombo(string sorceStr, char addChar)
        {
            // Scanning from the end means an insertion at i shifts only characters already
            // handled. Example: "a'b" with '\'' gives "a''b".
            for (int i = sorceStr.Length - 1; 0 <= i; i--)
            {
                if (sorceStr[i].Equals(addChar))
                {
                    //指定の文字を挿入する処理
                    sorceStr = sorceStr.Insert(i, addChar.ToString());
                }
            }

            return sorceStr;
        }

        /// <summary>
        /// sorceStr文字列中の
        /// removeCharの文字が 連続した場合
        /// removeCharをひとつにする
        /// </summary>
        /// <param name="sorceStr"></param>
        /// <returns></returns>
        public static string RemoveCharCombo(string sorceStr, char removeChar)
        {            
            // Starting at Length-2 keeps i+1 in range, and strings shorter than 2 skip the loop.
            // The extra i-- after a removal skips past the merged pair, so each adjacent pair
            // becomes one character: "''''" gives "''" and "x'''y" gives "x''y". This reverses
            // AddCharCombo.
            for (int i = sorceStr.Length - 2; 0 <= i; i--)
            {
                //1つ前がremoveCharの場合はすでに削除してある欄でループしている
                if (sorceStr[i].Equals(removeChar))
                {
                    if (sorceStr[i + 1].Equals(removeChar))
                    {
                        //指定の文字を削除する処理
                        sorceStr = sorceStr.Remove(i, 1);
                        i--;
                    }
                }
            }

            return sorceStr;
        }

        /// <summary>
        /// asciiCharの文字を空白に置き換える
        /// </summary>
        /// <param name="sorceStr"></param>
        /// <returns></returns>
        public static string NotUseAsciiToSpace(string sorceStr)
        {
            char[] NotUseAsciiChar = { ',', '"', '\\', '*', '/', ':', '<', '>', '?', '|', '\'' };

            while (true)
            {
                int changeTo_IndexOf = sorceStr.IndexOfAny(NotUseAsciiChar);
                if (changeTo_IndexOf == -1)
                    break;
                // Replace changes every occurrence of the found character at once, so the loop
                // runs once per distinct character present. Example: "a:b:c" gives "a b c".
                sorceStr = sorceStr.Replace(sorceStr.Substring(changeTo_IndexOf, 1), " ");
            }
            
            return sorceStr;
        }
    }
}
