/*
 * Event argument holding a string array whose length is fixed by the constructor; every slot
 * starts as null.
 */
using System;

namespace TDUtil.Object
{
    // 文字列を格納しておくためのイベントオブジェクトです。
    public class StringBuildEventArgs : EventArgs
    {
        // コンストラクタ
        public StringBuildEventArgs(int _length)
        {
            this.strBuild = new string[_length];
        }

        public string[] strBuild;
    }
}
