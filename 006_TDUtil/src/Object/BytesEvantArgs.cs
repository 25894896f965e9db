/*
 * Event argument that carries a raw byte array in its public value field.
 */
using System;

namespace TDUtil.Object
{
    //Bytes値を格納しておくためのイベントオブジェクトです。
    public class BytesEvantArgs : EventArgs
    {
        public byte[] value;
    }
}
