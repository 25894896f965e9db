/*
 * Holds the CSV settings section: a list of settings for CSV output when a measurement completes.
 * The list starts empty, and the virtual property can replace it as a whole.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using VeltaRel;

namespace RecCore.Global
{
    public class CSVSectionObjObject_Base
    {

        #region ■■■■■■■■■■ CSV ■■■■■■■■■■

        protected List<MeasureCompletedCSVOutputObject> _measureCompletedCSVOutputList
            = new List<MeasureCompletedCSVOutputObject>();
        /// <summary>
        /// 測定完了CSV出力に掛かる設定
        /// </summary>
        public virtual List<MeasureCompletedCSVOutputObject> measureCompletedCSVOutputList
        {
            get { return _measureCompletedCSVOutputList; }
            // The setter stores the reference it is given as is, so assigning null makes later
            // reads return null.
            set { _measureCompletedCSVOutputList = value; }
        }

        #endregion ■■■■■■■■■■ CSV ■■■■■■■■■■
    }
}
