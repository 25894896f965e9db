/*
 * Event argument that carries one integer in its public Number field.
 */
using System;

namespace TDUtil.Object
{
    // コードを格納しておくためのイベントオブジェクトです。
    public class CdNumberEventArgs : EventArgs
    {
        public int Number;
    }
}
