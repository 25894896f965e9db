/*
 * Event argument that carries one bool in its public value field.
 */
using System;

namespace TDUtil.Object
{
    //boolean値を格納しておくためのイベントオブジェクトです。
    public class booleanEventArgs : EventArgs
    {
        public bool value;
    }
}
