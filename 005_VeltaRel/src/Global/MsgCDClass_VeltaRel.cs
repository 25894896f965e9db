/*
 * Merges the message tables of a list of MsgConstBasicClass objects, in list order, into one
 * dictionary keyed by code, and returns entries by code. A repeated code keeps its first entry. If
 * a later text differs, a report is passed to the overridable AddMoniorMsgEachProduct hook, which
 * does nothing here.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VeltaRel.Global
{
    public class MsgCDClass_VeltaRel
    {
        protected Dictionary<int, MsgRecordObject> _messageDictionary = new Dictionary<int, MsgRecordObject>();

        /// <summary>
        /// This parameterless overload does nothing.
        /// </summary>
        public void CollectMessage()
        { }

        public void CollectMessage(ArrayList clsList)
        {
            MakeMessageDictionary(clsList);
        }

        protected void MakeMessageDictionary(ArrayList msgclsList)
        {
            for (int n = 0; n < msgclsList.Count; n++)
            {
                // An element that is not a MsgConstBasicClass makes this cast throw
                // InvalidCastException.
                MsgConstBasicClass cls = (MsgConstBasicClass)msgclsList[n];
                foreach (int msgCd in cls.msgDic.Keys)
                {
                    if (!_messageDictionary.ContainsKey(msgCd))
                    {
                        _messageDictionary.Add(msgCd, cls.msgDic[msgCd]);
                    }
                    else
                    {
                        // Equal texts under the same code are accepted silently.
                        if (!(_messageDictionary[msgCd] as MsgRecordObject).msg.Equals(cls.msgDic[msgCd].msg))
                        {
                            // 追加された定数《{0}》が重複しています。
                            AddMoniorMsgEachProduct(new MsgObject(99901015, new string[] { msgCd.ToString() }));
                        }
                    }
                }
            }
        }

        public virtual void AddMoniorMsgEachProduct(MsgObject msg)
        { }

        /// <summary>
        /// CDをキーにメッセージ情報を取得
        /// </summary>
        /// <param name="cd"></param>
        /// <returns></returns>
        public MsgRecordObject GetMsgRecordObject(int cd)
        {
            if (_messageDictionary.ContainsKey(cd))
            {
                return _messageDictionary[cd];
            }
            else
            {
                // An unknown code returns null rather than throwing, so callers must check the
                // result.
                return null;
            }
        }
    }
}
