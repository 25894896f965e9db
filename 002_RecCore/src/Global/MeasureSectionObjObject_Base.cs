/*
 * Holds the list of measurement kinds as testIDObject entries. The list starts empty, and the
 * property replaces it as a whole.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using VeltaRel;

namespace RecCore.Global
{
    public class MeasureSectionObjObject_Base
    {

        #region  ■■■■■■■■■■ 測定種類設定 ■■■■■■■■■■

        protected List<testIDObject> _testIDList = new List<testIDObject>();
        /// <summary>
        /// 測定種類情報
        /// </summary>
        public virtual List<testIDObject> testIDList
        {
            get { return _testIDList; }
            set { _testIDList = value; }
        }

        #endregion  ■■■■■■■■■■ 測定種類設定 ■■■■■■■■■■

    }
}
