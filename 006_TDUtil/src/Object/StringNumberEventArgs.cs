/*
 * Event argument that pairs an integer Number with a string str, both public fields.
 */
using System;

namespace TDUtil.Object
{
    // 文字列とコードを格納しておくためのイベントオブジェクトです。
    public class StringNumberEventArgs : EventArgs
    {
        public int Number;
        public string str;
    }
}
