using System;

namespace TDUtil.Object
{
    /// <summary>
    /// uidとメールファイル名をセットにしたもの。
    /// </summary>
    public class UidFileObject
    {
        /// <summary>
        /// uid
        /// </summary>
        public string uid
        { get; set; }

        /// <summary>
        /// メールファイル名
        /// </summary>
        public string fileName
        { get; set; } 
    }
}
