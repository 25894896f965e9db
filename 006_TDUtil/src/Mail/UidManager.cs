/*
 * Keeps an in-memory list of UID strings so a caller can tell whether a UID has already been seen:
 * AddUid stores each value at most once, and CheckUid reports whether a value is in the list. Both
 * search the list linearly, and the list lasts only as long as the instance.
 */
using System;
using System.Collections.Generic;

namespace TDUtil.Mail
{
    /// <summary> 
    /// UID管理
    /// </summary>
    public class UidManager
    {
        /// <summary>UIDリスト</summary>
        private List<string> _uidList = new List<string>();



        /// <summary>
        /// UID照合
        /// 存在するUIDならtrue、存在しないUIDならfalse
        /// </summary>
        public bool CheckUid(string _uid)
        {
            bool retBool;
            if (_uidList.Contains(_uid) == true)
            {
                retBool = true;
            }
            else
            {
                retBool = false;
            }
            return retBool;
        }


        /// <summary>
        /// UID追加
        /// </summary>
        public void AddUid(string _uid)
        {
            // A UID already in the list is skipped, so the list grows only by new values.
            if (_uidList.Contains(_uid) == false)
            {
                _uidList.Add(_uid);
            }
        }

    }
}
