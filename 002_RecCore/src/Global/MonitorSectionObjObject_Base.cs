/*
 * Holds two five-step decision-level tables, decisionLvList and decisionBACLvList, where each
 * entry pairs a name from A to E with a float threshold. The constructor replaces the lists from
 * the field initializers with new ones and fills both, so every new instance starts with these
 * defaults. Either list can then be replaced whole through its setter.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using VeltaRel;

namespace RecCore.Global
{
    public class MonitorSectionObjObject_Base
    {

        #region  ■■■■■■■■■■ 判定レベル設定 ■■■■■■■■■■

        protected List<FloatObject> _decisionLvList = new List<FloatObject>();
        /// <summary>
        /// 判定レベル
        /// </summary>
        public virtual List<FloatObject> decisionLvList
        {
            get
            {
                return _decisionLvList;
            }
            set { _decisionLvList = value; }
        }

        protected List<FloatObject> _decisionBACLvList = new List<FloatObject>();
        /// <summary>
        /// 判定レベル
        /// </summary>
        public virtual List<FloatObject> decisionBACLvList
        {
            get
            {
                return _decisionBACLvList;
            }
            set { _decisionBACLvList = value; }
        }

        public MonitorSectionObjObject_Base()
            : base()
        {
            // Reassigning drops the empty list from the field initializer. The five Add calls must
            // come before the indexed writes, or writing to indexes 0 to 4 would throw because
            // those entries would not exist yet.
            _decisionLvList = new List<FloatObject>();

            _decisionLvList.Add(new FloatObject());
            _decisionLvList.Add(new FloatObject());
            _decisionLvList.Add(new FloatObject());
            _decisionLvList.Add(new FloatObject());
            _decisionLvList.Add(new FloatObject());

            _decisionLvList[0].name = "A";
            _decisionLvList[0].dataValue = 0;

            _decisionLvList[1].name = "B";
            _decisionLvList[1].dataValue = 0.05f;

            _decisionLvList[2].name = "C";
            _decisionLvList[2].dataValue = 0.08f;

            _decisionLvList[3].name = "D";
            _decisionLvList[3].dataValue = 0.12f;

            _decisionLvList[4].name = "E";
            _decisionLvList[4].dataValue = 0.15f;

            _decisionBACLvList = new List<FloatObject>();

            _decisionBACLvList.Add(new FloatObject());
            _decisionBACLvList.Add(new FloatObject());
            _decisionBACLvList.Add(new FloatObject());
            _decisionBACLvList.Add(new FloatObject());
            _decisionBACLvList.Add(new FloatObject());

            // The BAC table uses the same A to E names, and each value is one fifth of the
            // matching decisionLvList level: 0.05/5 = 0.01, 0.08/5 = 0.016, 0.12/5 = 0.024 and
            // 0.15/5 = 0.03.
            _decisionBACLvList[0].name = "A";
            _decisionBACLvList[0].dataValue = 0;

            _decisionBACLvList[1].name = "B";
            _decisionBACLvList[1].dataValue = 0.01f;

            _decisionBACLvList[2].name = "C";
            _decisionBACLvList[2].dataValue = 0.016f;

            _decisionBACLvList[3].name = "D";
            _decisionBACLvList[3].dataValue = 0.024f;

            _decisionBACLvList[4].name = "E";
            _decisionBACLvList[4].dataValue = 0.03f;
        }
        #endregion  ■■■■■■■■■■ 判定レベル設定 ■■■■■■■■■■
    }
}
