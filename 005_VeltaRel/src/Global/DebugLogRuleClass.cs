/*
 * Holds the debug-area rules: one-character area keys mapped to short class names, plus the active
 * list that SystemLogClass consults, where null means no filtering.
 */
using System.Collections.Generic;

namespace VeltaRel.Global
{

    public class DebugLogRuleClass
    {
        /// <summary>
        /// Starts empty, not null, which CommonLogClass takes as not yet filled.
        /// </summary>
        private List<string> _debugLogRuleList = new List<string>();

        public List<string> DebugLogRuleList
        {
            get { return _debugLogRuleList; }
            set { _debugLogRuleList = value; }
        }

        private Dictionary<string, List<string>> _debugLogRuleDic = new Dictionary<string, List<string>>();

        public Dictionary<string, List<string>> DebugLogRuleDic
        {
            get { return _debugLogRuleDic; }
            set { _debugLogRuleDic = value; }
        }

    }
}
