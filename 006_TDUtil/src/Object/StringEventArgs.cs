/*
 * Event argument that carries one string in its public str field.
 */
using System;

namespace TDUtil.Object
{
    // 文字列を格納しておくためのイベントオブジェクトです。
    public class StringEventArgs : EventArgs
    {
        public string str;
    }
}
