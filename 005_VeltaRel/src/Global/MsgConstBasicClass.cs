/*
 * Holds a dictionary from message code to message definition; it starts empty and derived
 * constructors fill it.
 */
using System;
using System.Collections.Generic;

namespace VeltaRel.Global
{
    /// <summary>
    /// メッセージ定数クラスの基底（メッセージコードをキーとするメッセージ辞書）
    /// </summary>
    [Serializable]
    public class MsgConstBasicClass
    {
        protected Dictionary<int, MsgRecordObject> _msgDic = new Dictionary<int, MsgRecordObject>();

        /// <summary>
        /// Returns the same dictionary object, not a copy, so callers can change its entries.
        /// </summary>
        public Dictionary<int, MsgRecordObject> msgDic
        {
            get { return _msgDic; }
        }
    }
}
