/*
 * Carries a message code, the strings to embed in its text and option values, and copies itself so
 * that the string array is not shared with the copy.
 */
using System;

namespace VeltaRel.Global
{
    /// <summary>
    /// メッセージオブジェクト（メッセージコードと埋込み文字列）
    /// </summary>
    [Serializable]
    public class MsgObject : ICloneable
    {
        /// <summary>メッセージコード</summary>
        public int cd;
        /// <summary>メッセージに埋め込む文字列（{0}, {1}...）。無ければ空</summary>
        public string[] word = new string[0];
        /// <summary>オプションコード</summary>
        public int option_cd;
        /// <summary>オプション文字列</summary>
        public string option_str;

        public MsgObject()
        {
        }

        public MsgObject(int cd)
        {
            this.cd = cd;
        }

        /// <summary>
        /// The array is stored as given, so it may be null or shared with the caller.
        /// </summary>
        public MsgObject(int cd, string[] word)
        {
            this.cd = cd;
            this.word = word;
        }

        public object Clone()
        {
            MsgObject obj = (MsgObject)MemberwiseClone();
            // MemberwiseClone copies only the array reference, so the array is cloned as well; a
            // null word stays null.
            obj.word = word == null ? null : (string[])word.Clone();
            return obj;
        }
    }
}
