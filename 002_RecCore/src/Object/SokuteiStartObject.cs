using System;

namespace RecCore.Object
{
    /// <summary>
    /// Concrete start-of-check object so that Clone has a type to return.
    /// </summary>
    public class SokuteiStartObject : SokuteiStartObject_Base
    {
        /// <summary>
        /// 本クラス生成時に実行するメソッド
        /// </summary>
        /// <param name="setObj"></param>
        public SokuteiStartObject(AlcMeasureObject setObj) : base(setObj) { }

        /// <summary>
        /// 本クラス生成時に実行するメソッド
        /// </summary>
        public SokuteiStartObject() { }
    }
}
